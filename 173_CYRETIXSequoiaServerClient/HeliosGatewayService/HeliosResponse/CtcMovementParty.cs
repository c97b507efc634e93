/*
 * Trader party with identity number, name, street, post code, city and country strings, optional
 * contact details and a short code.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class CtcMovementParty
    {
        public string TradersIdentityNumber { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public ContactDetails ContactDetails { get; set; }

        public string ShortCode { get; set; }
    }
}
