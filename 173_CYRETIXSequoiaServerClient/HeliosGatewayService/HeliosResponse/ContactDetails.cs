/*
 * Contact name, phone number and email for a party, all as plain strings.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class ContactDetails
    {
        public string ContactName { get; set; }

        public string ContactPhoneNumber { get; set; }

        public string ContactEmail { get; set; }
    }
}
