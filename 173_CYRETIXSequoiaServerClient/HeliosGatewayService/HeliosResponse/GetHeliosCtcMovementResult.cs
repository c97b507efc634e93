/*
 * Holds a fetched Movement plus ResponseStatus and StatusCode, declared here rather than inherited
 * from HeliosResponseBase.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosCtcMovementResult
    {
        public Movement Movement { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
