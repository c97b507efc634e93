/*
 * Delivers one publication message to a set of subscription contexts by calling each context's
 * callback in turn. Each context is handled by its own wrapper, which logs the outcome. A context
 * whose callback is null is skipped with a warning. A callback that throws is logged and the
 * exception is rethrown, so the publish call fails.
 */
using System.Collections.Generic;
using System.Linq;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client.ClientSubscriptionService
{
    public class MessagePublisher : IMessagePublisher
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(MessagePublisher));

        public void PublishMessage(IEnumerable<ISubscriptionServiceContext> subscriptionServiceSubscriptions, IPublicationMessage message)
        {
            Check.ArgumentNotNull(subscriptionServiceSubscriptions, "subscriptionServiceSubscriptions");
            Check.ArgumentNotNull(message, "message");

            // ToList takes a snapshot of the sequence before any callback runs. Because
            // InvokeCallback rethrows, a failing subscriber stops delivery to every subscriber
            // after it in the list.
            subscriptionServiceSubscriptions.ToList().ForEach(sub => InvokeCallback(sub, message));
        }

        private void InvokeCallback(ISubscriptionServiceContext subscriptionServiceSubscription, IPublicationMessage message)
        {
            try
            {
                // Callback has a public setter, so it can be null even though the constructor
                // rejects null.
                if (subscriptionServiceSubscription.Callback == null)
                {
                    m_Logger.Warn(string.Format("MessagePublisher: Message Callback for SubscriberToken:[{0}] on EventName:[{1}] is null and cannot be invoked.",
                        subscriptionServiceSubscription.SubscriptionServiceToken.SubscriptionId, subscriptionServiceSubscription.SubscriptionServiceToken.EventName));
                    return;
                }

                // The publisher passes itself as the sender, and each subscriber gets its own
                // MessageReceivedEventArgs.
                subscriptionServiceSubscription.Callback(this, new MessageReceivedEventArgs(message));

                m_Logger.Debug(string.Format("MessagePublisher: Published Message:[{0}] for SubscriptionToken:[{1}]", message,
                    subscriptionServiceSubscription.SubscriptionServiceToken.SubscriptionId));
            }
            catch (System.Exception ex)
            {
                m_Logger.Error(string.Format("MessagePublisher: Failed to publish Message:[{0}] for SubscriptionToken[{1}]", message, subscriptionServiceSubscription.SubscriptionServiceToken.SubscriptionId), ex);

                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }
        }
    }
}
