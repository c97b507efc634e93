namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Role and identifier strings plus an int Order that defaults to 0.
    /// </summary>
    public class CdsSupplyChainActorHeliosDto
    {
        public string Role { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }
}
