/*
 * Holds a communication identifier with its type, listed under a party.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsPartyCommunicationHeliosDto
    {
        public string Identifier { get; set; }
        public string Type { get; set; }
    }
}
