using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Cds
{
    public class CdsDeclarationHeliosDtoMapper : ICdsDeclarationHeliosMapper
    {
        /// <summary>
        /// Maps a Cds declaration object to a Helios Cds declaration dto
        /// to be returned as a service method result
        /// <param name="declaration">The declaration to map</param>
        /// <returns>The post processing dto Cds Helios declaration object</returns>
        /// </summary>
        public CdsDeclarationHeliosDto MapDeclaration(ICdsDeclaration declaration)
        {
            return DeclarationCustomMapper.MapCdsDeclaration(declaration);
        }
    }
}
