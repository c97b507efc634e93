/*
 * Describes a party by trader identity number, name, street, post code, city, country, short code
 * and nested contact person details. CdsDeclarationIdentifier uses this type for its consignee and
 * consignor.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CtcBuilderParty
    {
        public string TradersIdentityNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public CtcBuilderContactPerson ContactDetails { get; set; }
        public string ShortCode { get; set; }
    }
}
