using System;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client.ClientSubscriptionService
{
    /// <summary>
    /// The subscription contract
    /// </summary>
    public interface ISubscriptionServiceContext
    {
        /// <summary>
        /// The subscription token identifying the message
        /// </summary>
        SubscriptionServiceToken SubscriptionServiceToken { get; }

        /// <summary>
        /// The callback that is pulled based on the subscription token
        /// </summary>
        EventHandler<MessageReceivedEventArgs> Callback { get; set; }
    }
}
