/*
 * Keeps a local registry of subscription tokens and their callbacks, keyed by subscription id, and
 * mirrors it onto a subscriber service client by event name. Incoming publication messages are
 * fanned out to the matching callbacks. Subscribe and Unsubscribe update the registry at once, but
 * they talk to the client only while it reports a connection. Unsubscribes made while disconnected
 * are parked and settled on the next Connected signal, which first raises ServiceConnected, then
 * re-subscribes the stored event names, then drops parked tokens. Registry changes and message
 * dispatch share one lock object, and XSocketClientProvider builds a new XSockets client per
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using XSockets.Client40;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Server.Client.XSockets
{
    /// <summary>
    /// Several tokens may share one event name, and the server-side subscription for a name is
    /// dropped only when no stored token uses that name any more.
    /// </summary>
    public class SubscriptionService : ISubscriptionService, IDisposable
    {
        /// <summary>
        /// The logger is named for SubscriptionService, the type whose static initializer runs this
        /// call.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Active subscriptions keyed by token SubscriptionId; a second add with the same id is
        /// ignored, so the first callback stays registered.
        /// </summary>
        private readonly Dictionary<Guid, ISubscriptionServiceContext> m_Subscriptions;
        /// <summary>
        /// Tokens unsubscribed while the client was not connected, keyed by SubscriptionId and
        /// emptied by UnRegisterEvents on the next Connected signal.
        /// </summary>
        private readonly Dictionary<Guid, SubscriptionServiceToken> m_UnSubscriptions;
        private readonly ISubscriberServiceClient m_SubscriberServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;
        /// <summary>
        /// After the first Dispose call, later calls skip the unhooking and LogOff.
        /// </summary>
        private bool m_Disposed;

        /// <summary>
        /// Gate for every call that reaches the server; when the client is null or not connected,
        /// changes wait in the two dictionaries instead.
        /// </summary>
        private bool LoggedOn
        {
            get { return m_SubscriberServiceClient != null && m_SubscriberServiceClient.IsConnected; }
        }

        public string SubscriberId
        {
            get { return m_ClientIdentityService.ClientName; }
        }

        public event Action ServiceConnected;

        public event Action ServiceDisconnected;

        private readonly object m_SyncRoot = new object();

        /// <summary>
        /// subscriberServiceClient must not be null, because its events are hooked here without a
        /// check; the hooks stay in place until Dispose removes them.
        /// </summary>
        public SubscriptionService(IClientIdentityService clientIdentityService,  ISubscriberServiceClient subscriberServiceClient)
        {
            Logger.Info("SubscriptionService: A new instance of SubscriptionService is being created");
            m_ClientIdentityService = clientIdentityService;
            m_Subscriptions = new Dictionary<Guid, ISubscriptionServiceContext>();
            m_UnSubscriptions = new Dictionary<Guid, SubscriptionServiceToken>();
            m_SubscriberServiceClient = subscriberServiceClient;
            m_SubscriberServiceClient.Connected += Connected;
            m_SubscriberServiceClient.Disconnected += Disconnected;
            m_SubscriberServiceClient.MessageReceived += MessageReceived;
            Logger.Info("SubscriptionService: A new instance of SubscriptionService has been created");
        }

        /// <summary>
        /// Handlers of ServiceConnected run first, and if one throws, the exception is rethrown and
        /// neither re-registration nor the parked unsubscribes run.
        /// </summary>
        private void Connected()
        {
            Logger.Debug("SubscriptionService: SubscriptionService Connected Signal received. Registering existing subscriptions");
            InvokeServiceConnected();
            RegisterEvents();
            UnRegisterEvents();
        }

        private void Disconnected()
        {
            Logger.Debug("SubscriptionService: SubscriptionService Disconnected Signal received.");
            InvokeServiceDisconnected();
        }

        /// <summary>
        /// Re-sends a subscribe for each stored token's event name, once per token, so two tokens
        /// on one name send it twice. The loop runs over a copy, and a failing subscribe is logged
        /// and rethrown, which stops the remaining names.
        /// </summary>
        private void RegisterEvents()
        {
            if (m_Subscriptions.Count == 0)
                return;
            Logger.Debug("SubscriptionService: SubscriptionService is registering existing events");
            m_Subscriptions.Values.ToList().ForEach(subscription => SubscribeToEvent(subscription.SubscriptionServiceToken.EventName));
        }

        /// <summary>
        /// Example: tokens A and B both use "Orders", and B is unsubscribed while disconnected, so
        /// it is parked. On reconnect B leaves the parked set, but A still names "Orders", so no
        /// unsubscribe is sent. Had A also been removed, no stored token would name "Orders" and
        /// UnSubscribe would be sent for it.
        /// </summary>
        private void UnRegisterEvents()
        {
            if (m_UnSubscriptions.Count == 0)
                return;
            Logger.Debug("SubscriptionService: SubscriptionService is UnRegistering expired events");
            // Iterates over a copy because entries are removed from the same dictionary inside the
            // loop.
            m_UnSubscriptions.Values.ToList().ForEach(subscription =>
            {
                m_UnSubscriptions.Remove(subscription.SubscriptionId);
                // The comparison is case sensitive, so a stored token whose event name differs
                // only in case does not keep this event subscribed.
                if (!m_Subscriptions.Values.Any(s => s.SubscriptionServiceToken.EventName.Equals(subscription.EventName, StringComparison.InvariantCulture)))
                    UnSubscribeFromEvent(subscription.EventName);
            });
        }

        private void SubscribeToEvent(string eventName)
        {
            try
            {
                Logger.Debug(string.Format("SubscriptionService: SubscriptionService is subscribing to event:[{0}]", eventName));
                m_SubscriberServiceClient.Subscribe(eventName);
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("SubscriptionService: Error while subscribing to event: [{0}]", eventName), ex);
                throw;
            }
        }

        private void UnSubscribeFromEvent(string eventName)
        {
            try
            {
                Logger.Debug(string.Format("SubscriptionService: SubscriptionService is Unsubscribing from event:[{0}]", eventName));
                m_SubscriberServiceClient.UnSubscribe(eventName);
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format("SubscriptionService: Error while Unsubscribing from event: [{0}]", eventName), ex);
                throw;
            }
        }

        /// <summary>
        /// Runs on the client's message event. Holding the lock while the deferred Where query is
        /// enumerated keeps the registry from changing during dispatch. Tokens match when their
        /// EventName equals the message's EventOperation by ordinal string comparison, and with
        /// zero matches an empty sequence still goes to the publisher.
        /// </summary>
        private void MessageReceived(PublicationMessage message)
        {
            Logger.Trace(x => x.Message("Message Recieved for event operation: {0}", message.EventOperation));

            lock (m_SyncRoot)
            {
                var subscriptions = m_Subscriptions.Values.Where(sub => sub.SubscriptionServiceToken.EventName == message.EventOperation);

                var publisher = new MessagePublisher();
                Logger.Trace(x => x.Message("Publishing message {0} to {1} subscribers", message.EventOperation, subscriptions.Count()));
                publisher.PublishMessage(subscriptions, message);
            }
        }

        /// <summary>
        /// The token is added to the registry first, so an offline client gets the subscription on
        /// the next Connected signal; an online client gets it now, even when the id was already
        /// stored. Any exception is logged and rethrown to the caller.
        /// </summary>
        public void Subscribe(SubscriptionServiceToken subscriptionToken, EventHandler<MessageReceivedEventArgs> callback)
        {
            try
            {
                AddSubscription(new SubscriptionServiceContext(subscriptionToken, callback));
                if (LoggedOn)
                    m_SubscriberServiceClient.Subscribe(subscriptionToken.EventName);
            }
            catch (Exception e)
            {
                Logger.Error("SubscriptionService: Error performing Subscribe", e);
                throw;
            }
        }

        /// <summary>
        /// Both checks throw ArgumentNullException, including the one for an id equal to
        /// Guid.Empty.
        /// </summary>
        public void Unsubscribe(SubscriptionServiceToken subscriptionToken)
        {
            if (subscriptionToken == null)
                throw new ArgumentNullException("subscriptionToken", "subscriptionToken cannot be null");

            if (subscriptionToken.SubscriptionId == Guid.Empty)
                throw new ArgumentNullException("subscriptionToken.SubscriptionId cannot be null");

            try
            {
                // Removing the token first means the checks below see the registry without it.
                RemoveSubscription(subscriptionToken);

                Logger.Debug(x => x.Message(string.Format("There are {0} subscribed events remaining", m_Subscriptions.Count)));
                Logger.Trace(x => x.Message("Unsubscribing from event: {0}", subscriptionToken.ToDebugString()));

                // Online case: the server-side subscription is removed only when no remaining
                // stored token uses the same event name.
                if (LoggedOn)
                {
                    lock (m_SyncRoot)
                    {
                        Logger.Trace(x => x.Message("Unsubscribing from event: {0}", subscriptionToken.ToDebugString()));

                        if (!m_Subscriptions.Any(x => x.Value.SubscriptionServiceToken.EventName.Equals(subscriptionToken.EventName, StringComparison.InvariantCulture)))
                        {
                            m_SubscriberServiceClient.SafeUnsubscribe(subscriptionToken.EventName);
                            Logger.Trace(x => x.Message("Completely Unsubscribing from event: {0} as there are no more subscription tokens", subscriptionToken.ToDebugString()));
                        }
                    }
                }
                else if (!m_Subscriptions.ContainsKey(subscriptionToken.SubscriptionId) && !m_UnSubscriptions.ContainsKey(subscriptionToken.SubscriptionId))
                {
                    // Offline case: the token is parked for the next Connected signal. After
                    // RemoveSubscription the id is normally gone from m_Subscriptions, so the
                    // token is added unless it is already parked. The check repeats inside the
                    // lock in case another thread parked it meanwhile.
                    lock (m_SyncRoot)
                    {
                        if (!m_Subscriptions.ContainsKey(subscriptionToken.SubscriptionId) && !m_UnSubscriptions.ContainsKey(subscriptionToken.SubscriptionId))
                            m_UnSubscriptions.Add(subscriptionToken.SubscriptionId, subscriptionToken);
                    }
                }
                Logger.Debug(x => x.Message(string.Format("After unsubscribing, there are {0} subscribed events remaining", m_Subscriptions.Count)));

            }
            catch (Exception e)
            {
                Logger.Error("SubscriptionService: Error performing Unsubscribe", e);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the client when one is present and does nothing otherwise.
        /// </summary>
        public void HostClosed()
        {
            m_SubscriberServiceClient?.HostClosed();
        }

        /// <summary>
        /// The unlocked test skips locking for ids already present. The locked test guards against
        /// another thread adding the same id in between, which Dictionary.Add would reject with an
        /// exception.
        /// </summary>
        private void AddSubscription(ISubscriptionServiceContext subscriptionServiceSubscription)
        {
            if (!m_Subscriptions.ContainsKey(subscriptionServiceSubscription.SubscriptionServiceToken.SubscriptionId))
            {
                /*dont lock until you are sure that this callback hasnt been registered before.
                 * The function could possibly have been called before*/
                
                lock (m_SyncRoot)
                {
                    if (!m_Subscriptions.ContainsKey(subscriptionServiceSubscription.SubscriptionServiceToken.SubscriptionId))
                    {
                        m_Subscriptions.Add(subscriptionServiceSubscription.SubscriptionServiceToken.SubscriptionId, subscriptionServiceSubscription);
                        Logger.Debug(string.Format("SubscriptionService: Added a new subscription token to the list of subscriptions: [{0}]", subscriptionServiceSubscription.SubscriptionServiceToken.ToDebugString()));
                    }
                }
            }
        }

        /// <summary>
        /// An id that is not stored is ignored without error.
        /// </summary>
        private void RemoveSubscription(SubscriptionServiceToken subscriptionServiceToken)
        {
            if (m_Subscriptions.ContainsKey(subscriptionServiceToken.SubscriptionId))
            {
                /*dont lock until you are sure that this callback is still registered.
                 * The function could possibly have been called before*/
                lock (m_SyncRoot)
                {
                    if (m_Subscriptions.ContainsKey(subscriptionServiceToken.SubscriptionId))
                    {
                        /// Set the callback to null.  This will tell any messages that are being proccessed that no more callbacks are allowed.
                        m_Subscriptions[subscriptionServiceToken.SubscriptionId].Callback = null;
                        
                        m_Subscriptions.Remove(subscriptionServiceToken.SubscriptionId);
                        Logger.Debug(string.Format("SubscriptionService: Removed a new subscription token from the list of subscriptions: [{0}]", subscriptionServiceToken.ToDebugString()));
                    }
                }                
            }
        }

        /// <summary>
        /// Exceptions from ServiceConnected handlers are logged and rethrown into the client's
        /// Connected event.
        /// </summary>
        private void InvokeServiceConnected()
        {
            try
            {
                if (ServiceConnected != null)
                    ServiceConnected();
            }
            catch (Exception e)
            {
                Logger.Error("SubscriptionService: Error while signalling ServiceConnected", e);
                throw;
            }
        }

        private void InvokeServiceDisconnected()
        {
            try
            {
                if (ServiceDisconnected != null)
                    ServiceDisconnected();
            }
            catch (Exception e)
            {
                Logger.Error("SubscriptionService: Error while signalling ServiceDisconnected", e);
                throw;
            }
        }

        /// <summary>
        /// Runs the managed cleanup and tells the garbage collector that no finalization is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unhooks the three handlers before LogOff so this instance stops handling the client's
        /// signals. An exception from unhooking or LogOff is logged and swallowed, so Dispose does
        /// not throw.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    try
                    {
                        if (m_SubscriberServiceClient != null)
                        {
                            m_SubscriberServiceClient.Connected -= Connected;
                            m_SubscriberServiceClient.Disconnected -= Disconnected;
                            m_SubscriberServiceClient.MessageReceived -= MessageReceived;
                            m_SubscriberServiceClient.LogOff();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("SubscriberServiceClient: Exception during Logoff.", ex);
                    }
                }
            }

            m_Disposed = true;
        }
    }

    /// <summary>
    /// Returns a new XSocketClient on every call, built from the given url and origin with both
    /// remaining constructor flags false.
    /// </summary>
    public class XSocketClientProvider : IXSocketClientProvider
    {
        public global::XSockets.Client40.Common.Interfaces.IXSocketClient GetXSocketClient(string url, string origin)
        {
            return new XSocketClient(url, origin, false, false);
        }
    }
}
