/*
 * Describes where goods are located, offering several identifier alternatives side by side:
 * authorisation number, UNLocode, customs office, coordinates, EORI, a street address or a
 * postcode address, plus an optional contact person.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5GoodsLocationHeliosDto
    {
        public string LocationType { get; set; }
        public string IdentificationQualifier { get; set; }
        public string AuthorisationNumber { get; set; }
        public string AdditionalIdentifier { get; set; }
        public string UNLocode { get; set; }
        public string CustomsOfficeReferenceNumber { get; set; }
        /// <summary>
        /// Latitude and longitude are kept as strings, so no numeric range is checked here.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Eori { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostCode { get; set; }
        public string AddressCity { get; set; }
        public string AddressCountry { get; set; }
        public string PostCodeAddressHouseNumber { get; set; }
        public string PostCodeAddressPostCode { get; set; }
        public string PostCodeAddressCountry { get; set; }
        public Ncts5ContactPersonHeliosDto ContactPerson { get; set; }
    }
}
