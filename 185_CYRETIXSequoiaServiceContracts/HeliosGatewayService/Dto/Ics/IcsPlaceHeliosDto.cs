/*
 * Gives a place by location text, UnLocode and country, and is used for acceptance, loading,
 * unloading and delivery.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsPlaceHeliosDto
    {
        public string Location { get; set; }
        public string UnLocode { get; set; }
        public string Country { get; set; }
    }
}
