/*
 * Returns a Movement together with a ResponseStatus object and an integer StatusCode from the
 * gateway.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateCtcMovementHeliosResult
    {
        public Movement Movement { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public int StatusCode { get; set; }
    }
}
