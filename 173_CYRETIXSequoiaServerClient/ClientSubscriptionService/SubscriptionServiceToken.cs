/*
 * Identifies one subscription by an event name and a unique identifier.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.ClientSubscriptionService
{
    public class SubscriptionServiceToken
    {
        public string EventName
        {
            get;
            set;
        }

        public Guid SubscriptionId
        {
            get;
            private set;
        }

        public SubscriptionServiceToken(string eventName)
        {
            EventName = eventName;
            // Each instance gets a new Guid, so two tokens for the same event still differ.
            SubscriptionId = Guid.NewGuid();
        }
    }
}
