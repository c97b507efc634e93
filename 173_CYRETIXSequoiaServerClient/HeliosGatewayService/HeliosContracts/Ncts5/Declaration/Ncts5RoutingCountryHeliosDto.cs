/*
 * One routing country entry: optional sequence number and country string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5RoutingCountryHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Country { get; set; }
    }
}
