namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Country string paired with an int Order that defaults to 0.
    /// </summary>
    public class CdsDeclarationRoutingCountryHeliosDto
    {
        public string Country { get; set; }
        public int Order { get; set; }
    }
}
