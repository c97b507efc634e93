/*
 * Contact details for a party: a name, a phone number and an email, all plain strings.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CtcBuilderContactPerson
    {
        public string ContactName { get; set; }
        public string ContactPhoneNumber { get; set; }
        public string ContactEmail { get; set; }
    }
}
