/*
 * Holds the five string fields of a cancellation request for Json.NET serialization, with no logic
 * or checks of its own.
 */
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class CancelDrabenixDeclarationPayload
    {
        /// <summary>
        /// Required.Default on every property lets a missing or null value deserialize without
        /// error.
        /// </summary>
        [JsonProperty(Required = Required.Default)]
        public string LocalReferenceNumber { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string DuplicateMrn { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string Reason { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string TargetCspSystem { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string BadgeCode { get; set; }
    }
}
