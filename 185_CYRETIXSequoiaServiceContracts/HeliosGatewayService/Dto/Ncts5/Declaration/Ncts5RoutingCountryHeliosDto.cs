/*
 * Pairs a country code string with a nullable sequence number.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5RoutingCountryHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Country { get; set; }
    }
}
