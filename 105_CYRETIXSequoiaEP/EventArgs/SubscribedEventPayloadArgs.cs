using System;

namespace CYRETIX.Sequoia.EP.Common.EventArgs
{
    /// <summary>
    /// Event payload object thrown by the subscribed event reader
    /// </summary>
    public class SubscribedEventPayloadArgs
    {
        /// <summary>
        /// The name of the event published
        /// </summary>
        public string EventName { get; set; }

        /// <summary>
        /// The object associated with the event
        /// </summary>
        public object EventPayload { get; set; }
    }
}
