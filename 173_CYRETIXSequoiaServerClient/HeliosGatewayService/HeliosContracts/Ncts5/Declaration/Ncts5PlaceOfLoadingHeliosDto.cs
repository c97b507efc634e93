/*
 * A place given by UNLocode, country and location; used for both loading and unloading.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5PlaceOfLoadingHeliosDto
    {
        public string UNLocode { get; set; }
        public string Country { get; set; }
        public string Location { get; set; }
    }
}
