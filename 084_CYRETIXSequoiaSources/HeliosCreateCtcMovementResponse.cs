/*
 * Json.NET shape of a create-movement response: the Movement, an optional ResponseStatus and an
 * integer StatusCode.
 */
using Newtonsoft.Json;
using ResponseStatus = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse.ResponseStatus;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class HeliosCreateCtcMovementResponse
    {
        [JsonProperty("Movement")]
        public Movement Movement { get; set; }

        /// <summary>
        /// NullValueHandling.Ignore leaves ResponseStatus out of the JSON output when it is null.
        /// </summary>
        [JsonProperty(Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
