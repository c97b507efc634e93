/*
 * Gives an identification number and role for a supply chain actor beyond the named parties.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsAdditionalSupplyChainActorHeliosDto
    {
        public string IdentificationNumber { get; set; }
        public string Role { get; set; }
    }
}
