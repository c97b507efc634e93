/*
 * Extends the Helios base response with the whole response body as one string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class HeliosStringResponseContent : HeliosResponse.HeliosResponseBase
    {
        public string ResponseContent { get; set; }
    }
}
