namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Cds
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds;

    /// <summary>
    /// Maps a CDS declaration to its Helios representation.
    /// </summary>
    public interface ICdsDeclarationHeliosMapper
    {
        /// <summary>
        /// Maps the declaration.
        /// </summary>
        /// <param name="declaration">
        /// The declaration.
        /// </param>
        /// <returns>
        /// The <see cref="CdsDeclarationHeliosDto"/>.
        /// </returns>
        CdsDeclarationHeliosDto MapDeclaration(ICdsDeclaration declaration);
    }
}
