/*
 * WCF instance-context extension that subscribes a session to named events through an
 * IClientIdentityService and passes received messages to a callback. It also unsubscribes the
 * session, and it implements IClearResources.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Service.Common.Session.Subscription
{
    public interface ISubscriptionSessionExtension : IExtension<InstanceContext>, IClearResources
    {
        void SubscribeToService(IClientIdentityService clientIdentityService, string[] eventNames, EventHandler<MessageReceivedEventArgs> messageCallback);
        void UnsubscribeFromService();
    }
}
