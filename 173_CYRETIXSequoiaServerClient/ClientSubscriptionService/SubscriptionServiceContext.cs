/*
 * Pairs a subscription token with the handler that receives its messages. The constructor refuses
 * a null token, a token with a null or empty event name, and a null callback.
 */
using System;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client.ClientSubscriptionService
{
    public class SubscriptionServiceContext : ISubscriptionServiceContext
    {
        public SubscriptionServiceToken SubscriptionServiceToken
        {
            get;
            private set;
        }

        /// <summary>
        /// Only the constructor checks this value, so code that assigns it later can still set it
        /// to null.
        /// </summary>
        public EventHandler<MessageReceivedEventArgs> Callback
        {
            get;
            set;
        }

        public SubscriptionServiceContext(SubscriptionServiceToken subscriptionToken, EventHandler<MessageReceivedEventArgs> callback)
        {
            if (subscriptionToken == null)
            {
                throw new ArgumentNullException("subscriptionToken", "subscriptionToken cannot be null");
            }

            // An empty event name is rejected too, and is reported as an ArgumentNullException
            // naming the nested property.
            if (string.IsNullOrEmpty(subscriptionToken.EventName))
            {
                throw new ArgumentNullException("subscriptionToken.EventName");
            }

            if (callback == null)
            {
                throw new ArgumentNullException("callback", "callback cannot be null");
            }

            SubscriptionServiceToken = subscriptionToken;
            Callback = callback;
        }
    }
}
