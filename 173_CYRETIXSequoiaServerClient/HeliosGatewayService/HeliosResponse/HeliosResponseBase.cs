/*
 * Common status fields. HeliosResult and HeliosResultDomain accept only response types that derive
 * from this class.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public abstract class HeliosResponseBase
    {
        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
