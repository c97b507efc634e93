using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
    public interface IHeliosCdsDeclarationsMapper
    {
        /// <summary>
        /// Maps a Cds declaration to Helios Declaration
        /// </summary>
        /// <param name="declaration">Cds declaration to map</param>
        /// <returns>Helios declaration</returns>
        HeliosCdsDeclaration MapCdsDeclaration(ICdsDeclaration declaration);
    }
}
