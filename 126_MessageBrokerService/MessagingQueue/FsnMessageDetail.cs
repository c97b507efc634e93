/*
 * Holds raw message text with its natural key and the time it was queued. The constructor sets all
 * three properties from its arguments.
 */
namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
    using System;

    public class FsnMessageDetail : IFsnMessageDetail
    {
        public string NaturalKey { get; set; }
        public string RawMessage { get; set; }
        public DateTime QueuedOn { get; set; }
        public FsnMessageDetail(string naturalKey, string rawMessage, DateTime queuedDateTime)
        {
            NaturalKey = naturalKey;
            QueuedOn = queuedDateTime;
            RawMessage = rawMessage;
        }
    }
}
