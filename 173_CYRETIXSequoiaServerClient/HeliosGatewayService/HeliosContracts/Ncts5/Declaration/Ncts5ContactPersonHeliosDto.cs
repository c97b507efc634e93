/*
 * Groups a contact's name, phone number and email; reused by parties, carrier, representative and
 * goods location.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5ContactPersonHeliosDto
    {
        public string ContactName { get; set; }
        public string ContactPhoneNumber { get; set; }
        public string ContactEmail { get; set; }
    }
}
