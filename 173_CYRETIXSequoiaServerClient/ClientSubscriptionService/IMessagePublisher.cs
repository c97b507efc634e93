using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client.ClientSubscriptionService
{
    /// <summary>
    /// A contract for a publisher that knows how to send a message to a subscription service.
    /// </summary>
    public interface IMessagePublisher
    {
        /// <summary>
        /// Publish the specified message to the supplied clients.
        /// </summary>
        /// <remarks>
        /// Used in conjunction with the ISubscriptionService
        /// </remarks>
        /// <param name="subscriptionServiceSubscriptions">The subscriptions to publish to</param>
        /// <param name="message">The message to be published</param>
        void PublishMessage(IEnumerable<ISubscriptionServiceContext> subscriptionServiceSubscriptions, IPublicationMessage message);
    }
}
