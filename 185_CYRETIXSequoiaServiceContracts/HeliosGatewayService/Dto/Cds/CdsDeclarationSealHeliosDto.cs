namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Seal identification string plus an int Order, 0 when not set.
    /// </summary>
    public class CdsDeclarationSealHeliosDto
    {
        public string IdentificationNumber { get; set; }
        public int Order { get; set; }
    }
}
