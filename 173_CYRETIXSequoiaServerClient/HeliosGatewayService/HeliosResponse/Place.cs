/*
 * A place given as UNLocode, country and location strings.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class Place
    {
        public string UNLocode { get; set; }

        public string Country { get; set; }

        public string Location { get; set; }
    }
}
