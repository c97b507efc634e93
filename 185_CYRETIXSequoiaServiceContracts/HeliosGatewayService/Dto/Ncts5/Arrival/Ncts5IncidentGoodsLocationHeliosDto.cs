/*
 * Gives an incident's goods location as a qualifier with a UNLocode, latitude and longitude, Eori,
 * or street address and country.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5IncidentGoodsLocationHeliosDto
    {
        public string IdentificationQualifier { get; set; }
        public string UNLocode { get; set; }
        /// <summary>
        /// The coordinates are kept as strings, so no numeric range is checked here.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Eori { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostCode { get; set; }
        public string AddressCity { get; set; }
        public string Country { get; set; }
    }
}
