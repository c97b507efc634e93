/*
 * Internal Json.NET shape for one event: a name, a message text and an optional notification
 * identifier.
 */
using System;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    internal class EventPayload
    {
        [JsonProperty("EventName", Required = Required.Default)]
        public string EventName { get; set; }

        [JsonProperty("Message", Required = Required.Default)]
        public string Message { get; set; }

        /// <summary>
        /// Nullable, so an absent or null NotificationId stays null.
        /// </summary>
        [JsonProperty("NotificationId", Required = Required.Default)]
        public Guid? NotificationId { get; set; }
    }
}
