/*
 * Keeps one XSockets connection to the subscription service for a session identity, logs on over
 * it, binds and unbinds named events, and passes each published message on to listeners after
 * acknowledging it. Construction queues a logon on the thread pool. The logon drops any old
 * client, gets a new one from the provider and blocks until a worker thread has opened it or given
 * up. It then sends the principal, replays stored subscription requests and starts a keep-alive
 * timer. While no connection exists, a reconnect timer calls LogOn every five seconds, and
 * requests made while offline are stored per event name. m_LogonLock serialises logon, dispose and
 * close handling, while m_LoggingOn and m_Reconnecting stop attempts from overlapping.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.CalbackContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.SubscriberService.ServiceContracts;
using XSockets.Client40.Common.Event.Arguments;
using XSockets.Client40.Common.Event.Interface;
using XSockets.Client40.Common.Interfaces;

namespace CYRETIX.Sequoia.Server.Client.XSockets
{
    public class SubscriberServiceClient : ISubscriberServiceClient, IDisposable
    {
        /// <summary>
        /// Used as both the first delay and the period of the reconnect timer, so a lost connection
        /// leads to a LogOn attempt about every 5 seconds.
        /// </summary>
        private const int ServerConnectedCheckIntervalSeconds = 5;

        private readonly IXSocketClientProvider m_XSocketClientProvider;
        private readonly JsonSerializer m_JsonSerializer;
        private readonly IServiceClientConfiguration m_ServiceClientConfiguration;
        /// <summary>
        /// Requests made while offline, keyed by event name; a later request for the same name
        /// overwrites the earlier one. The shown code never removes entries, so each successful
        /// logon replays all of them.
        /// </summary>
        private readonly ConcurrentDictionary<string, SubscriptionInformation> m_SubscriptionInformation;
        /// <summary>
        /// Held for a whole logon, for Dispose and for OnClientClose, so clearing the client on
        /// close cannot interleave with a logon that is building a new one.
        /// </summary>
        private readonly object m_LogonLock;
        /// <summary>
        /// Guards creation of the client in ConnectXSocketClient so two callers cannot each create
        /// one.
        /// </summary>
        private readonly object m_ConnectXSocketLockObject;

        /// <summary>
        /// Set and cleared only inside m_LogonLock, but also read before the lock as a cheap early
        /// exit.
        /// </summary>
        private bool m_LoggingOn;

        private IXSocketClient m_XSocketClient;
        /// <summary>
        /// True once a reconnect timer has been requested; Reconnect and StartReconnectTimer return
        /// early while it is set, and DoLogOnAsync clears it on every outcome so the next failure
        /// can schedule another attempt.
        /// </summary>
        private volatile bool m_Reconnecting;
        private Timer m_ServerConnectedTimer;
        private Timer m_KeepAliveTimer;
        private bool m_Disposed;

        public IServicePrincipal ServicePrincipal { get; }

        public bool IsConnected
        {
            // Reports true only when a client exists and reports itself connected.
            get { return m_XSocketClient != null && m_XSocketClient.IsConnected; }
        }

        public SubscriberServiceClient(IClientIdentityService clientIdentityService, IServiceClientConfigurationProvider serviceClientConfigurationProvider, IXSocketClientProvider xSocketClientProvider)
        {
            m_SubscriptionInformation = new ConcurrentDictionary<string, SubscriptionInformation>();
            m_LogonLock = new object();
            m_ConnectXSocketLockObject = new object();
            m_XSocketClientProvider = xSocketClientProvider;
            m_JsonSerializer = new JsonSerializer();

            try
            {
                // The declaring type name is used as the configuration key, so the Url and Origin
                // come from this class's entry.
                m_ServiceClientConfiguration = serviceClientConfigurationProvider.GetConfiguration(MethodBase.GetCurrentMethod().DeclaringType.Name);
                ServicePrincipal = new ServicePrincipal
                {
                    SessionId = Guid.NewGuid(),
                    ClientName = clientIdentityService.ClientName
                };
                Logger.Trace(_ => _.Message("Created new SubscriberServiceClient with ServicePrincipal:[{0}]", ServicePrincipal.ToDebugString()));
                // LogOn only queues the work, so the constructor returns before any connection
                // exists; logon failures are handled on the worker thread, not by this catch.
                LogOn();
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while constructing SubscriberServiceClient").Exception(exception));
                throw;
            }
        }

        public void LogOn()
        {
            ThreadPool.QueueUserWorkItem(DoLogOnAsync);
        }

        /// <summary>
        /// Runs on a thread-pool thread with a double-checked guard: the check outside the lock
        /// lets timer ticks return at once while a logon runs or the link is up, and the check
        /// inside stops a second attempt that waited on the lock.
        /// </summary>
        private void DoLogOnAsync(object state)
        {
            if (m_LoggingOn || IsXSocketConnected("DoLogOnAsync"))
            {
                return;
            }
            lock (m_LogonLock)
            {
                try
                {
                    if (m_LoggingOn || IsXSocketConnected("DoLogOnAsync"))
                    {
                        return;
                    }
                    m_LoggingOn = true;
                    // The reconnect timer is stopped first so it cannot queue LogOn during this
                    // attempt; the old client is then dropped with its handlers unhooked, and
                    // ConnectXSocketClient blocks until the new client opens or the worker gives
                    // up.
                    DestroyReconnectTimer();
                    DisconnectExstingClient();
                    ConnectXSocketClient();
                    if (IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
                    {
                        // The remote method name is derived from the LogOn member of
                        // ISubscriberAuthenticationService; the null argument only lets the
                        // expression compile.
                        m_XSocketClient.Send(ServicePrincipal, Utilities.GetMemberName<ISubscriberAuthenticationService>(_ => _.LogOn(null)), OnLogOnSent);
                        m_Reconnecting = false;
                        DestroyReconnectTimer();
                        // Stored requests are replayed on another thread so this logon, which
                        // still holds m_LogonLock, finishes without waiting for the binds.
                        ThreadPool.QueueUserWorkItem(ProcessPendingSubscriptionRequests);
                        StartKeepAliveTimer();
                        Connected?.Invoke();
                    }
                    else
                    {
                        // The flag is cleared before StartReconnectTimer because that method does
                        // nothing while it is set; without this a failed attempt would schedule no
                        // further attempt.
                        m_Reconnecting = false;
                        StartReconnectTimer();
                    }
                }
                catch (Exception exception)
                {
                    Logger.Error(_ => _.Message("Error while performing LogOn").Exception(exception));
                    m_Reconnecting = false;
                    StartReconnectTimer();
                }
                finally
                {
                    // Cleared on every exit, including the early return and the failure paths, so
                    // later ticks can try again.
                    m_LoggingOn = false;
                }
            }
        }

        private void OnLogOnSent()
        {
            Logger.Trace(_ => _.Message("LogOn has been sent for ServicePrinicipal:[{0}]", ServicePrincipal));
        }

        private void StartKeepAliveTimer()
        {
            if (m_Disposed)
            {
                StopKeepAliveTimer();
            }
            // First tick after 10 seconds, then every 10 seconds.
            m_KeepAliveTimer = new Timer(KeepAliveTick, null, TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(10));
        }

        private void KeepAliveTick(object state)
        {
            // Reconnect does nothing while a reconnect is already under way, so ticks during an
            // outage do not pile up timers.
            if (!IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
            {
                Reconnect();
            }
        }

        private void StopKeepAliveTimer()
        {
            m_KeepAliveTimer?.Dispose();
            m_KeepAliveTimer = null;
        }

        /// <summary>
        /// Replays every stored request in turn: Subscribe binds the event and Unsubscribe unbinds
        /// it. The enum has only these two values, so the default branch is reached only by a value
        /// outside it, and that exception ends the replay on this thread.
        /// </summary>
        private void ProcessPendingSubscriptionRequests(object state)
        {
            foreach (var subscriptionInformation in m_SubscriptionInformation.Values)
            {
                switch (subscriptionInformation.Action)
                {
                    case SubscriptionActions.Subscribe:
                        Subscribe(subscriptionInformation);
                        break;
                    case SubscriptionActions.Unsubscribe:
                        UnSubscribe(subscriptionInformation);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Handlers are removed before Close so the old client's close cannot run OnClientClose and
        /// clear or report on the new client. Errors from Close are logged at debug level, and the
        /// field is cleared in all cases.
        /// </summary>
        private void DisconnectExstingClient()
        {
            Logger.Trace("Disconnecting from existing client");
            if (m_XSocketClient == null)
            {
                return;
            }
            try
            {
                m_XSocketClient.OnClose -= OnClientClose;
                m_XSocketClient.OnError -= OnClientError;
                m_XSocketClient.Close();
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("An error occured when disconnecting an exsting client").Exception(ex));
            }
            m_XSocketClient = null;
        }

        /// <summary>
        /// The flag is set before anything else so concurrent callers return at once; if the object
        /// is disposed or the client is already connected no timer is created, and in the connected
        /// case the flag is cleared again.
        /// </summary>
        private void StartReconnectTimer()
        {
            if (m_Reconnecting)
            {
                return;
            }
            m_Reconnecting = true;
            DestroyReconnectTimer();
            if (m_Disposed)
            {
                return;
            }
            if (m_XSocketClient != null && m_XSocketClient.IsConnected)
            {
                Logger.Debug(x => x.Message("XSocketClient is connected; no need to re-connect"));
                m_Reconnecting = false;
                return;
            }
            m_ServerConnectedTimer = new Timer(OnServerConnectedTimerTick, null, TimeSpan.FromSeconds(ServerConnectedCheckIntervalSeconds), TimeSpan.FromSeconds(ServerConnectedCheckIntervalSeconds));
        }

        /// <summary>
        /// If the connection is already back, the timer stops itself; otherwise LogOn is queued,
        /// and DoLogOnAsync drops it while another logon is running.
        /// </summary>
        private void OnServerConnectedTimerTick(object state)
        {
            if (m_XSocketClient != null && m_XSocketClient.IsConnected)
            {
                Logger.Debug(x => x.Message("XSocketClient is connected; cancelling re-connect"));
                DestroyReconnectTimer();
                return;
            }
            Logger.Info(_ => _.Message("Attempting to reconnect to subscription service"));
            LogOn();
        }

        /// <summary>
        /// Reuses an existing client and creates a new one only under m_ConnectXSocketLockObject.
        /// It then blocks the calling logon until OpenConnection signals, and only logs the result;
        /// the caller checks IsConnected itself.
        /// </summary>
        private void ConnectXSocketClient()
        {
            if (m_XSocketClient != null)
            {
                Logger.Debug(x => x.Message("XSocketClient already established..."));
            }
            else
            {
                lock (m_ConnectXSocketLockObject)
                {
                    if (m_XSocketClient != null)
                    {
                        Logger.Debug(x => x.Message("XSocketClient already established..."));
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("Getting a new XSocketClient"));
                        m_XSocketClient = m_XSocketClientProvider.GetXSocketClient(m_ServiceClientConfiguration.Url, m_ServiceClientConfiguration.Origin);
                        // Removing before adding keeps each handler attached at most once to this
                        // client.
                        m_XSocketClient.OnClose -= OnClientClose;
                        m_XSocketClient.OnClose += OnClientClose;
                        m_XSocketClient.OnError -= OnClientError;
                        m_XSocketClient.OnError += OnClientError;
                    }
                }
            }

            if (m_XSocketClient.IsConnected)
            {
                Logger.Debug(x => x.Message("XSocketClient is connected..."));
                return;
            }
            // The same event tells the worker to stop retrying and tells this thread the worker is
            // done.
            var autoResertEvent = new AutoResetEvent(false);
            Logger.Debug(x => x.Message("About to open a connection...."));
            var connectionInfo = new OpenConnectionInfo
            {
                AutoResetEvent = autoResertEvent
            };
            // The lambda reads m_XSocketClient when the worker runs, not when it is queued.
            ThreadPool.QueueUserWorkItem(_ => OpenConnection(m_XSocketClient, connectionInfo), connectionInfo);
            Logger.Debug("Waiting for signal to indicate that connection complete");
            // WaitOne without a timeout blocks until OpenConnection calls Set at the end of its
            // run.
            var signalled = autoResertEvent.WaitOne();
            Logger.Debug(x => x.Message("{0} when connecting...", signalled ? "Signalled connected" : "Timed out"));
            if (m_XSocketClient.IsConnected)
            {
                Logger.Debug(x => x.Message("XSocketClient connected..."));
            }
            else
            {
                Logger.Warn(_ => _.Message("Could not establish a connection with the Subscription Service for ServicePrincipal:[{0}]", ServicePrincipal.ClientName));
            }
        }

        /// <summary>
        /// Calls Open every 2 seconds until it returns without an exception or the object is
        /// disposed, then polls IsConnected every 200 ms. It always sets the event at the end,
        /// connected or not, so the waiting logon is released.
        /// </summary>
        private void OpenConnection(IXSocketClient client, OpenConnectionInfo connectionInfo)
        {
            var attempt = 0;
            // WaitOne(0) tests the event without blocking; since the event is set only at the end
            // of this method, the loop ends through the breaks.
            while (!connectionInfo.AutoResetEvent.WaitOne(0))
            {
                try
                {
                    if (m_Disposed)
                    {
                        break;
                    }
                    attempt++;
                    Logger.Debug(x => x.Message("Opening XSocketClient connection..."));
                    client.Open();
                }
                catch (SocketException sEx)
                {
                    // Failures are logged at debug level until the count passes 30; attempt 31,
                    // about a minute of 2-second retries, logs a warning and resets the count.
                    if (attempt > 30)
                    {
                        Logger.Warn(_ => _.Message("Error while opening client connection (retried for 1 minute); this could indicate Publication Service is not running...").Exception(sEx));
                        attempt = 0;
                    }
                    else
                    {
                        Logger.Debug(_ => _.Message("Unable to connect - retrying in 2 seconds").Exception(sEx));
                    }
                    Thread.Sleep(TimeSpan.FromSeconds(2));
                    continue;
                }
                catch (Exception exception)
                {
                    Logger.Error(_ => _.Message("Unexpected error occured while opening client connection").Exception(exception));
                    Thread.Sleep(TimeSpan.FromSeconds(2));
                    continue;
                }
                break;
            }
            var waitAttempt = 0;
            while (!IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
            {
                // 75 polls of 200 ms give the 15 seconds in the message; this wait also runs when
                // the retry loop stopped because of disposal.
                if (waitAttempt >= 75)
                {
                    Logger.Warn(_ => _.Message("Giving up after 15 seconds."));
                    break;
                }
                waitAttempt++;
                Logger.Trace(_ => _.Message("Waiting for the connection to establish..."));
                Thread.Sleep(200);
            }
            Logger.Trace(_ => _.Message("Connection has been opened for ServicePrincipal: [{0}]", ServicePrincipal.ClientName));
            connectionInfo.AutoResetEvent.Set();
        }


        /// <summary>
        /// Does nothing after disposal. Both timers are stopped before the LogOff message is sent,
        /// so the keep-alive cannot reconnect behind it. The client is closed and cleared in the
        /// send callback, and exceptions are logged and rethrown.
        /// </summary>
        public void LogOff()
        {
            if (m_Disposed)
            {
                return;
            }
            try
            {
                var client = m_XSocketClient;
                if (IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
                {
                    DestroyReconnectTimer();
                    StopKeepAliveTimer();
                    client.Send(ServicePrincipal, Utilities.GetMemberName<ISubscriberAuthenticationService>(_ => _.LogOff(null)), OnLogOffSent);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while performing LogOff").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Runs when the LogOff send completes; closes the client if it is still connected and
        /// clears the field either way.
        /// </summary>
        private void OnLogOffSent()
        {
            Logger.Trace(_ => _.Message("LogOff has been sent for ServicePrinicipal:[{0}]", ServicePrincipal));
            if (m_XSocketClient != null && m_XSocketClient.IsConnected)
            {
                m_XSocketClient.Close();
            }
            m_XSocketClient = null;
        }

        /// <summary>
        /// Can be called any number of times; it acts only when a timer exists.
        /// </summary>
        private void DestroyReconnectTimer()
        {
            if (m_ServerConnectedTimer != null)
            {
                m_ServerConnectedTimer.Dispose();
                m_ServerConnectedTimer = null;
            }
        }

        private bool IsXSocketConnected(string methodName)
        {
            // A local copy makes the null check and IsConnected read the same instance even if
            // OnClientClose clears the field meanwhile.
            var client = m_XSocketClient;
            if (client != null && client.IsConnected)
            {
                return true;
            }
            Logger.Debug(_ => _.Message("Could not send a message to [{0}]. A connection could not be established with the Subscription Service", methodName));
            return false;
        }

        /// <summary>
        /// When connected, the event is bound at once and nothing is stored. Otherwise the request
        /// is stored and a reconnect starts; for example Subscribe("A") then UnSubscribe("A") while
        /// offline leaves only an unbind for "A" to replay.
        /// </summary>
        public void Subscribe(string eventName)
        {
            var subsctiptionInformation = new SubscriptionInformation
            {
                EventName = eventName,
                Action = SubscriptionActions.Subscribe
            };
            if (!IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
            {
                //Replace a previous stale request for this event if there is one
                m_SubscriptionInformation[eventName] = subsctiptionInformation;
                //Try and re-connect spawning a thread to do so.
                Reconnect();
                return;
            }
            Subscribe(subsctiptionInformation);
        }

        private void Reconnect()
        {
            if (m_Reconnecting)
            {
                return;
            }
            StartReconnectTimer();
        }

        /// <summary>
        /// Every bound event goes to the same handler, so messages are told apart only by their
        /// content.
        /// </summary>
        private void Subscribe(SubscriptionInformation information)
        {
            m_XSocketClient.Bind(information.EventName, OnPublishedMethodRecieved);
        }

        /// <summary>
        /// Deserialises the JSON text into a PublishedMessage and acknowledges its Id to the
        /// AcknowledgeEventReceipt method. It then raises MessageReceived with a copy of the
        /// message; any exception, including one from a listener, is logged with the raw arguments
        /// and not rethrown.
        /// </summary>
        private void OnPublishedMethodRecieved(ITextArgs args)
        {
            try
            {
                //This is the point of entry for published methods
                //Should be fast & return 
                Logger.Debug("Received a message, about to deserialize");
                var publishedMessage = m_JsonSerializer.JsonDeserialize<PublishedMessage>(args.data);
                Logger.Trace(x => x.Message("Received a message for event operation: [{0}] for recipient: [{1}]", publishedMessage.EventOperation, publishedMessage.Recepient));

                var client = m_XSocketClient;
                // The acknowledgement is sent before listeners run, so a failing listener does not
                // stop the receipt being acknowledged.
                client.Send(new AcknowledgeEventReceiptRequest
                {
                    MessageId = publishedMessage.Id
                }, Utilities.GetMemberName<ISubscriberService>(_ => _.AcknowledgeEventReceipt(null)));

                if (MessageReceived != null)
                {
                    Logger.Debug(x => x.Message("Raising event: [{0}]", publishedMessage.EventOperation));
                    MessageReceived(GetMessage(publishedMessage));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while inspecting incoming message:[{0}]", args.ToDebugString()).Exception(exception));
            }
        }

        /// <summary>
        /// Copies content, operation, recipient, sender and sent time; the message Id is not
        /// carried over to listeners.
        /// </summary>
        private PublicationMessage GetMessage(PublishedMessage publishedMessage)
        {
            return new PublicationMessage
            {
                Content = publishedMessage.Content,
                EventOperation = publishedMessage.EventOperation,
                Recepient = publishedMessage.Recepient,
                Sender = publishedMessage.Sender,
                Sent = publishedMessage.Sent
            };
        }

        /// <summary>
        /// Mirrors Subscribe: when offline the unbind request replaces any stored request for the
        /// same event name and is replayed after the next logon.
        /// </summary>
        public void UnSubscribe(string eventName)
        {
            Logger.Debug(x => x.Message("Unsubscribe invoked..."));
            var subsctiptionInformation = new SubscriptionInformation
            {
                EventName = eventName,
                Action = SubscriptionActions.Unsubscribe
            };
            if (!IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
            {
                Logger.Debug(x => x.Message("Determined that connection is not active. Reconnecting to unsubscribe"));
                //Replace a pending subscribe to this event
                m_SubscriptionInformation[eventName] = subsctiptionInformation;
                //Reconnect on fresh thread. When connected and pending events are processed, this request should be included
                Reconnect();
                return;
            }
            Logger.Debug(x => x.Message("Connection is active. Unsubscribing"));
            UnSubscribe(subsctiptionInformation);
        }

        /// <summary>
        /// Checks the connection again and logs errors instead of throwing, since it also runs from
        /// the replay thread where an exception would end the replay.
        /// </summary>
        private void UnSubscribe(SubscriptionInformation information)
        {
            try
            {
                Logger.Debug(x => x.Message($"Unsbscribing: [{information.EventName}]"));
                if (IsXSocketConnected(MethodBase.GetCurrentMethod().Name))
                {
                    m_XSocketClient.UnBind(information.EventName);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while performing UnSubscribe").Exception(exception));
            }
        }

        /// <summary>
        /// Delegates to UnSubscribe(string), which stores the request and reconnects when offline.
        /// </summary>
        public void SafeUnsubscribe(string eventName)
        {
            UnSubscribe(eventName);
        }

        public event Action<PublicationMessage> MessageReceived;
        public event Action Connected;
        public event Action Disconnected;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private class SubscriptionInformation
        {
            public string EventName { get; set; }
            public SubscriptionActions Action { get; set; }
        }

        /// <summary>
        /// Carries the event shared by ConnectXSocketClient and its OpenConnection worker.
        /// </summary>
        private class OpenConnectionInfo
        {
            public OpenConnectionInfo()
            {
                Key = Guid.NewGuid();
            }

            public Guid Key { get; }
            public AutoResetEvent AutoResetEvent { get; set; }
        }

        private enum SubscriptionActions
        {
            Subscribe,
            Unsubscribe
        }

        /// <summary>
        /// Stops both timers before Dispose so neither can start a new logon while the client is
        /// being closed.
        /// </summary>
        public void HostClosed()
        {
            Logger.Debug("Host closed invoked.");
            DestroyReconnectTimer();
            StopKeepAliveTimer();
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// m_Disposed is set before the lock is taken, so OpenConnection's retry loop and
        /// StartReconnectTimer see it even while a logon holds the lock. Only a connected client is
        /// closed; errors from Close are ignored and the field is cleared afterwards.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (m_Disposed || !disposing)
            {
                return;
            }
            m_Disposed = true;
            lock (m_LogonLock)
            {
                if (m_XSocketClient != null && m_XSocketClient.IsConnected)
                {
                    try
                    {
                        StopKeepAliveTimer();
                        m_XSocketClient.Close();
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        m_XSocketClient = null;
                    }
                }
                m_Disposed = true;
            }
        }

        /// <summary>
        /// Logs the error detail with the client name and throws CommunicationException with the
        /// same text from inside the error handler.
        /// </summary>
        private void OnClientError(object sender, TextArgs e)
        {
            var message = $"An XSocket error ocurred for ServicePrincipal:[{ServicePrincipal.ClientName}]\r\nError Detail:[{e.ToDebugString()}]";
            Logger.Error(_ => _.Message(message));
            throw new CommunicationException(message);
        }

        /// <summary>
        /// Under the logon lock the client field is cleared and Disconnected raised; if the
        /// keep-alive timer is running, its next tick sees no client and starts a reconnect.
        /// </summary>
        private void OnClientClose(object sender, EventArgs e)
        {
            Logger.Debug(x => x.Message("On Client Clise invoked"));
            lock (m_LogonLock)
            {
                m_XSocketClient = null;
                Logger.Debug(x => x.Message("XSocketClient is now null."));
                Logger.Trace(_ => _.Message("Connection has been closed for ServicePrincipal: [{0}]", ServicePrincipal.ClientName));
                Disconnected?.Invoke();
            }
        }
    }
}
