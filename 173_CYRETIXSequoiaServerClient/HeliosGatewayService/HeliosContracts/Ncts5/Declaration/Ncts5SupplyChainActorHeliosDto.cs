/*
 * One additional supply chain actor: optional sequence number, role string and identification
 * number.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5SupplyChainActorHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Role { get; set; }
        public string IdentificationNumber { get; set; }
    }
}
