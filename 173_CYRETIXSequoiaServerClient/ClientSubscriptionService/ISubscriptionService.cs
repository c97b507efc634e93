using System;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client.ClientSubscriptionService
{
    /// <summary>
    /// A contract for subscription services that allows you to subscribe or un-subscribe to an object to receive callback on an event.
    /// </summary>
    public interface ISubscriptionService : IDisposable
    {
        /// <summary>
        /// The unique identifier given by the service client
        /// </summary>
        string SubscriberId { get; }

        /// <summary>
        /// Subscribe to a specific subscription service using a <see cref="SubscriptionServiceToken"/>
        /// </summary>
        void Subscribe(SubscriptionServiceToken subscriptionToken, EventHandler<MessageReceivedEventArgs> callback);

        /// <summary>
        /// Un-Subscribe to a specific subscription service using a <see cref="SubscriptionServiceToken"/>
        /// </summary>
        void Unsubscribe(SubscriptionServiceToken subscriptionToken);

        /// <summary>
        /// Optional method if you wish for the service client to fire an event back into the subscription service.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// An event that fires when the client resconnects to the service host
        /// </summary>
        event Action ServiceConnected;

        /// <summary>
        /// An event that fires when the client disconnects from the service host
        /// </summary>
        event Action ServiceDisconnected;
    }
}
