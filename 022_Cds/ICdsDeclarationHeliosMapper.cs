using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    /// <summary>
    /// Used for a Declaration Helios Mapper.
    /// </summary>
    public interface ICdsDeclarationHeliosMapper
    {
        /// <summary>
        /// Maps the declaration.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns></returns>
        string MapDeclaration(ICdsDeclaration declaration);
    }
}
