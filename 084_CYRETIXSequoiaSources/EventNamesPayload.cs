/*
 * Maps a JSON object's "eventNames" array onto a string array.
 */
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    internal class EventNamesPayload
    {
        [JsonProperty("eventNames", Required = Required.Default)]
        public string[] EventNames { get; set; }
    }
}
