/*
 * Forwards server publication notifications to one connected API client. The constructor
 * subscribes EventCallback to SubscriptionEvent on a background thread and records the token and
 * event type. Each callback checks that the InstanceContext is Created or Opened, builds a
 * PublishedMessage through the message factory and sends it through a publisher chosen by
 * connection mode. It then logs the event. Dispose walks the recorded subscriptions, finds each
 * event by reflection using a static cache of GetEvent methods, and unsubscribes by token.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Publication;
using CYRETIX.Sequoia.Api.Services;
using CYRETIX.Sequoia.Server.Client.PublicationService;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Eventing
{
    public class EventManager : IDisposable
    {
        private readonly InstanceContext m_InstanceContext;
        private IEventAggregator m_EventAggregator;
        private bool m_Disposed;
        private readonly string m_UserName;
        private readonly ApiConnectionMode m_ConnectionMode;
        private readonly IPublishedEventLogger m_PublishedEventLogger;
        private readonly IUnityContainer m_InjectionContainer;
        /// <summary>
        /// Pairs each token with its event type so Dispose can look the event up again and
        /// unsubscribe.
        /// </summary>
        private readonly List<SubscriptionDetails> m_SubscriptionDetails = new List<SubscriptionDetails>();
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Shared by every EventManager; maps an event type to the closed GetEvent&lt;T&gt; method
        /// for it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, MethodInfo> MethodInformation = new ConcurrentDictionary<Type, MethodInfo>();
        
        public EventManager(IEventAggregator eventAggregator, InstanceContext instanceContext, IUnityContainer unityContainer, string userName, ApiConnectionMode connectionMode)
        {
            m_InjectionContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_InstanceContext = instanceContext;
            m_UserName = userName;
            m_ConnectionMode = connectionMode;
            // Resolved once here, so construction fails if the container cannot supply an
            // IPublishedEventLogger.
            m_PublishedEventLogger = unityContainer.Resolve<IPublishedEventLogger>();

            m_SubscriptionDetails.Add(new SubscriptionDetails
            {
                EventType = typeof(SubscriptionEvent),
                SubscriptionToken= eventAggregator.GetEvent<SubscriptionEvent>().Subscribe(EventCallback, ThreadOption.BackgroundThread)
            });
        }

        private void EventCallback(object state)
        {
            try
            {
                // A payload of any other type makes this cast throw; the general catch below logs
                // it at Info.
                MessageReceivedEventArgs args = (MessageReceivedEventArgs)state;

                Logger.DebugFormat("Receieved event '{0}'", args.EventOperation);

                IApiMessageFactory generatorFactory = m_InjectionContainer.Resolve<IApiMessageFactory>();

                // Events are dropped, with only a debug message, when the context is missing or in
                // any state other than Created or Opened, such as Closing, Closed or Faulted.
                if (m_InstanceContext == null || (m_InstanceContext.State != CommunicationState.Opened && m_InstanceContext.State != CommunicationState.Created))
                {
                    Logger.Debug("No instance context available to forward event.");
                    return;
                }

                PublishedMessage message = generatorFactory.GenerateMessage(args, m_InstanceContext);

                if (message == null)
                {
                    // A null message means the factory produced nothing to send for this event, so
                    // nothing is published or logged.
                    return;
                }

                // The named registration depends on the connection mode; an unsupported mode
                // throws ArgumentOutOfRangeException, which the general catch handles.
                IApiMessagePublisher messagePublisher = m_InjectionContainer.Resolve<IApiMessagePublisher>(GetMessagePublisherName());

                Logger.DebugFormat("Forwarding message '{0}' to user '{1}'", args.EventOperation, m_UserName);

                messagePublisher.PublishMessage(message, m_InstanceContext);
                Logger.Debug(_ => _.Message("Message published..."));
                // Logging happens only after PublishMessage returns without throwing, using local
                // time.
                m_PublishedEventLogger.LogEvent(message.EventName, message.Content, m_UserName, DateTime.Now);
            }
            catch (TimeoutException ex)
            {
                // Nothing is rethrown: timeouts log at Debug and every other exception at Info, so
                // failures never leave the background callback.
                Logger.Debug(_ => _.Message("A timeout exception occured. This is probably due to the user closing the client.").Exception(ex));
            }
            catch (Exception ex)
            {
                Logger.Info(_ => _.Message("An error has occured when receiving a notification from the publicaion service. This could be caused by the channel closing.").Exception(ex));
            }
        }

        private string GetMessagePublisherName()
        {
            switch (m_ConnectionMode)
            {
                case ApiConnectionMode.Single:
                    return "publisher://http//single";
                case ApiConnectionMode.Dual:
                    return "publisher://http//dual";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private EventBase GetEvent(SubscriptionDetails details)
        {
            MethodInfo methodInfo;
            if (!MethodInformation.TryGetValue(details.EventType, out methodInfo))
            {
                // Reflection is needed because the event type is only known as a Type value, while
                // GetEvent is generic.
                methodInfo = m_EventAggregator.GetType().GetMethod("GetEvent", BindingFlags.Public | BindingFlags.Instance).MakeGenericMethod(details.EventType);
                // If another thread added the entry first, TryAdd does nothing and the MethodInfo
                // built here is still used for this call.
                MethodInformation.TryAdd(details.EventType, methodInfo);
            }

            // For SubscriptionEvent this calls GetEvent<SubscriptionEvent>() and returns the same
            // event instance the constructor subscribed to.
            return (EventBase)methodInfo.Invoke(m_EventAggregator, new object[] { });
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here and do nothing.
            if (m_Disposed) return;

            if (disposing)
            {
                foreach (SubscriptionDetails subscriptionDetail in m_SubscriptionDetails)
                {
                    GetEvent(subscriptionDetail).Unsubscribe(subscriptionDetail.SubscriptionToken);
                }

                m_EventAggregator = null;
                m_SubscriptionDetails.Clear();
                // The cache is static, so clearing it affects other instances too; their next
                // GetEvent call rebuilds the entry.
                MethodInformation.Clear();
            }
            
            m_Disposed = true;
        }

        private class SubscriptionDetails
        {
            public SubscriptionToken SubscriptionToken { get; set; }
            public Type EventType { get; set; }
        }
    }
}
