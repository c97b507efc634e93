/*
 * Subscribes the API to a publication service on a thread-pool thread and republishes every
 * received message through the event aggregator resolved from Unity as a SubscriptionEvent. The
 * event names come from the PublicationSubscription configuration section, which is read on the
 * caller's thread. The subscription service itself is then created and subscribed in the
 * background. The background work fills m_SubscriptionService and the token list, which
 * UnscribeFromEvents later reads to unsubscribe, detach handlers, close and dispose. If
 * UnscribeFromEvents runs before that background work has created the service, it finds nothing to
 * undo.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Eventing;
using CYRETIX.Sequoia.Api.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.XSockets;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class PublicationServiceEventManager
    {
        /// <summary>
        /// Passed to ApiClientIdentityService when listening starts; that identity's ClientName is
        /// what the login and success messages log.
        /// </summary>
        private const string Usage = "api";
        /// <summary>
        /// GetCurrentMethod runs inside the static field initializer, so DeclaringType is this
        /// class and the logger is tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private string[] m_EventNames;
        /// <summary>
        /// Filled on the background thread as each event is subscribed, and emptied by
        /// UnscribeFromEvents, which uses its contents to know what to unsubscribe.
        /// </summary>
        private readonly IList<SubscriptionServiceToken> m_SubscriptionServiceTokens = new List<SubscriptionServiceToken>();
        private IClientIdentityService m_ClientIdentityService;
        private SubscriptionService m_SubscriptionService;
        private IEventAggregator m_EventAggregator;

        /// <summary>
        /// Initializes a new instance of the <see cref="PublicationServiceEventManager" /> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public PublicationServiceEventManager(IUnityContainer unityContainer)
        {
            m_EventAggregator = unityContainer.Resolve<IEventAggregator>();
        }

        /// <summary>
        /// Listens for publication service events
        /// </summary>
        public PublicationServiceEventManager ListenForPublicationServiceEvents()
        {
            // The configuration is loaded before the background work is queued, so a missing or
            // malformed PublicationSubscription section throws from this method itself.
            SubscribeToService(new ApiClientIdentityService(Usage),
                               LoadPublicationSubscriptionConfiguration(),
                               PublicationMessageForwarder);

            // Returning the instance lets construction and listening chain into one expression.
            return this;
        }

        private void SubscribeToService(IClientIdentityService clientIdentityService,
                                               string[] eventNames,
                                               EventHandler<MessageReceivedEventArgs> messageCallback)
        {
            // Both fields are set before the work item is queued, so the worker thread can read
            // them when it runs.
            m_EventNames = eventNames;
            m_ClientIdentityService = clientIdentityService;

            // Use the thread pool to make the call non-blocking
            ThreadPool.QueueUserWorkItem(state =>
                {
                    Exception exception = null;
                    try
                    {
                        ListenForPublicationServiceEventsAsync((EventHandler<MessageReceivedEventArgs>) state);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        // ListenForPublicationServiceEventsAsync catches and logs its own
                        // exceptions, so the value passed here is non-null only if something
                        // escapes that handler.
                        OnSubscribeToPublicationServiceComplete(exception);
                    }
                }, messageCallback);
        }

        /// <summary>
        /// Listens the publication service for events.
        /// </summary>
        /// <param name="callback">The callback to call when a message is received.</param>
        private void ListenForPublicationServiceEventsAsync(EventHandler<MessageReceivedEventArgs> callback)
        {
            Logger.InfoFormat("Logging into the publication service for user {0}", m_ClientIdentityService.ClientName);
            try
            {
                var subscriptionClient = new SubscriberServiceClient(m_ClientIdentityService,
                                                                     new SerializedServiceClientConfigurationProvider(new FileSystemFactory()),
                                                                     new XSocketClientProvider());
                m_SubscriptionService = new SubscriptionService(m_ClientIdentityService, subscriptionClient);

                // One token is created per configured name and added to the list before Subscribe
                // is called. An empty name list still creates the service but subscribes to
                // nothing.
                foreach (var eventName in m_EventNames)
                {
                    var eventToken = new SubscriptionServiceToken(eventName);
                    m_SubscriptionServiceTokens.Add(eventToken);
                    m_SubscriptionService.Subscribe(eventToken, callback);
                }

                // These handlers only log. UnscribeFromEvents detaches them before closing and
                // disposing the service.
                m_SubscriptionService.ServiceConnected += OnSubscriptionServiceServiceConnected;
                m_SubscriptionService.ServiceDisconnected += OnSubscriptionServiceServiceDisconnected;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception was thrown").Exception(ex));
            }
        }

        private void OnSubscribeToPublicationServiceComplete(Exception ex)
        {
            if (ex == null)
            {
                Logger.InfoFormat("Successfully subscribed to the publication service for user {0}", m_ClientIdentityService.ClientName);
            }
            else
            {
                Logger.Error(x => x.Message("An exception occured subscribing to publication service").Exception(ex));
            }
        }

        void OnSubscriptionServiceServiceConnected ()
        {
            Logger.Info("Connected to the publication service.");
        }

        void OnSubscriptionServiceServiceDisconnected ()
        {
            Logger.Info("Disconnected from the publication service.");
        }

        private string[] LoadPublicationSubscriptionConfiguration()
        {
            try
            {
                Logger.Debug("Loading PublicationSubscription Configurations");

                // The as cast yields null when the section is absent or of another type, and
                // reading Events then throws; the catch below logs and rethrows it. Null entries
                // are dropped, so three configured entries with one null give an array of two
                // names.
                var events =
                    (ConfigurationManager.GetSection("PublicationSubscription") as
                     PublicationSubscriptionsConfigurationSection).Events.Cast
                        <PublicationSubscriptionsConfiguration>()
                        .Where(publishedEvent => publishedEvent != null)
                        .Select(publishedEvent => publishedEvent.EventName)
                        .ToArray();

                Logger.DebugFormat("Loaded [{0}] PublicationSubscription Configurations", events.Length);
                return events;
            }
            catch (Exception ex)
            {
                Logger.Error("Error while loading PublicationSubscription Configurations", ex);
                throw;
            }
        }

        private void PublicationMessageForwarder(object sender, MessageReceivedEventArgs e)
        {
            // Republishes the received arguments unchanged as a SubscriptionEvent, on whatever
            // thread the subscription service raises its callback.
            m_EventAggregator.GetEvent<SubscriptionEvent>().Publish(e);
        }

        /// <summary>
        /// Tell the publication service we want to unsusbcribe from events
        /// We only want to be able to unsubscribe once
        /// </summary>
        public void UnscribeFromEvents()
        {
            try
            {
                // If the background work has not yet created the service, this test fails and the
                // null check below returns without doing anything.
                if (m_SubscriptionServiceTokens.Any() && m_SubscriptionService != null)
                {
                    // The list is copied and cleared before any Unsubscribe call, so a second call
                    // finds it empty even if this one throws partway through.
                    var tokens = m_SubscriptionServiceTokens.ToArray();
                    m_SubscriptionServiceTokens.Clear();

                    foreach (var token in tokens)
                    {
                        m_SubscriptionService?.Unsubscribe(token);
                    }
                }

                if (m_SubscriptionService == null) return;
                
                // Handlers are removed, the host is closed and the service disposed, in that
                // order. The field is then nulled so that a repeated call stops at the null check
                // above.
                m_SubscriptionService.ServiceConnected -= OnSubscriptionServiceServiceConnected;
                m_SubscriptionService.ServiceDisconnected -= OnSubscriptionServiceServiceDisconnected;
                m_SubscriptionService.HostClosed();
                m_SubscriptionService.Dispose();
                m_SubscriptionService = null;
            }
            catch (Exception e)
            {
                // Logged and then rethrown, so callers still see the failure. If the failure
                // happened before the last step, m_SubscriptionService is still set.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to unsubscribe from the publication service").Exception(e));
                throw;
            }
        }
    }
}
