/*
 * Bridges a message-queue based processing engine and a remote service reached over HTTP and a web
 * socket. Requests and notifications taken from an outbound listening queue are handed to resolved
 * handlers, while web socket notifications are buffered in a notifiable queue, drained on a pool
 * thread, wrapped as payloads, posted to the inbound queue and then acknowledged. Connection
 * health is tracked by posting a test event and waiting on a one-shot timer: a returning
 * TestMessage event stops the timer, while expiry tears down the socket manager and logs on again.
 * Validation rule change events are debounced for ten seconds before being forwarded. Start must
 * run before Stop, because Stop and the reconnect path dereference the socket manager that LogOn
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageCorrelation;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.UnreadMessageRequestFactory;
using CYRETIX.Sequoia.Gateways.Helios.WebSocketClient;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using WebSocketSharp;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class HeliosGatewayController : IDisposable
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        private static readonly Random Random = new Random();
        private bool m_Disposed;
        /// <summary>
        /// Lazily creates the posting queue with double-checked locking on m_SyncObject, so
        /// concurrent callers from the pool thread and queue handlers share one instance. It then
        /// reads PendingMessageCount up to three times, stopping at the first read that does not
        /// throw. Failures are only logged, and the queue is returned whether or not any read
        /// succeeded.
        /// </summary>
        protected MessageQueueWrapper<HeliosMessagePayload> InboundMessageQueue
        {
            get
            {
                if (m_InboundMessageQueue == null)
                {
                    lock (m_SyncObject)
                    {
                        if (m_InboundMessageQueue == null)
                        {
                            Logger.Info("Creating Inbound queue (HeliosGateway --> Sequoia)");
                            m_InboundMessageQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(m_ReceiveQueueName);

                            for (var count = 0; count < 3; count++)
                            {
                                try
                                {
                                    var pendingMessageCount = m_InboundMessageQueue.PendingMessageCount;
                                    Logger.Debug(x => x.Message("Inbound queue (HeliosGateway --> Sequoia) pending message count is [{0}]", pendingMessageCount));
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    // Copies the loop variable so the deferred logging lambda
                                    // captures this attempt's number rather than the shared
                                    // counter.
                                    var attempt = count;
                                    Logger.Debug(x => x.Message("Inbound queue (HeliosGateway --> Sequoia) threw exception on attempt [{0}]", attempt).Exception(ex));
                                }
                            }
                        }
                    }
                }
                return m_InboundMessageQueue;
            }
        }
        private MessageQueueWrapper<HeliosMessagePayload> m_InboundMessageQueue;
        private MessageQueueWrapper<HeliosMessagePayload> m_OutboundMessageQueue;
        private readonly string m_SendQueueName;
        private readonly string m_ReceiveQueueName;
        private readonly string m_WebSocketUri;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHeliosRequestHandlerFactory m_RequestHandlerFactory;
        private readonly IFetchHeliosNotificationHandlerFactory m_FetchHeliosNotificationHandlerFactory;
        /// <summary>
        /// Replaced by SetupWebSocketManager on every LogOn and set to null when a connection test
        /// times out, so handlers bound to an older instance are not carried over.
        /// </summary>
        private WebSocketManagerSharp m_WebSocketManager;
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private string m_BearerToken;
        private IWrappedTimer m_WrappedTimerRuleValidation;
        /// <summary>
        /// Counts consecutive failed connection attempts; it is compared against
        /// m_RetriesUntilUserNotifiedWebsocketIsDown and reset to zero on the first successful
        /// connect.
        /// </summary>
        private int m_ConnectionRetryCounter;
        /// <summary>
        /// Holds raw notification JSON from the web socket until the single drain worker started by
        /// OnMessageEnqueued processes it in arrival order.
        /// </summary>
        private readonly NotifiableQueue<string> m_NotifiableQueue;
        private readonly object m_SyncObject = new object();
        private readonly object m_LockObject = new object();
        /// <summary>
        /// Read without the lock in OnMessageEnqueued to skip starting another worker while one is
        /// already draining; it is written only inside m_LockObject.
        /// </summary>
        private volatile bool m_InProgress;
        private readonly IHeliosConfigurationReader m_HeliosConfigReader;
        private IWrappedTimer m_TestingWebSocketEventWaitTimer;
        /// <summary>
        /// Guards creation, restart and stop of m_TestingWebSocketEventWaitTimer, so at most one
        /// connection test timer is pending at a time.
        /// </summary>
        public object WebSocketTimerLockObject = new object();
        private readonly LicenseReader m_LicenseReader;
        private int m_LogPostTestMessageErrorCount;
        private readonly IList<IAcknowledgeNotification> m_NotificationAcknowledgers;
        private readonly IMailboxAcknowledger m_MailboxAcknowledger;
        private readonly IMailboxReprocessor m_MailboxReprocessor;
        /// <summary>
        /// True while the socket is treated as failed; it lengthens the test wait to a random delay
        /// and causes unread messages to be fetched once a TestMessage confirms recovery.
        /// </summary>
        private bool m_WebSocketInReconnectState;
        /// <summary>
        /// Stays false until the first TestMessage is handled, so the first success fetches unread
        /// messages and failures before it never set the reconnect state.
        /// </summary>
        private bool m_InitialWebSocketConnectionComplete;
        private readonly IHeliosMessageCorrelator m_MessageCorrelator;
        /// <summary>
        /// Buffers raw validation rule change notifications while the ten second debounce timer
        /// runs; it is replayed and cleared when the timer elapses.
        /// </summary>
        private readonly IList<string> m_ValidationRuleExpiredEventNotifications = new List<string>();
        /// <summary>
        /// Event names sent in the registration PUT after every successful connect, so a
        /// reconnected socket receives the same set of events.
        /// </summary>
        private readonly string[] m_EventsToRegisterFor = new string[]
        {
            "GbDeclarationResponseReceived",
            "GbDeclarationRequestSent",
            "GbDeclarationRequestNotSent",
            "NctsMessageSent",
            "NctsMessageNotSent",
            "NctsNotificationReceived",
            "CcsukEdiMessageReceived",
            "TestMessage",
            "GbDeclarationValidationRuleChange",
            "GbDeclarationFileUploadNotification",
            "FinalSupplementaryDeclarationAssociationComplete",
            "FinalSupplementaryDeclarationReportReady",
            "ExportMessageReceived",
            "CtcMessageTransmissionResult",
            "CtcMessageNotificationReceived",
            "CtcValidationRuleChange",
            "CtcReportStatusUpdateEvent",
            "SafetyAndSecurityDeclarationResponseReceived",
            "SafetyAndSecurityDeclarationRequestSent",
            "SafetyAndSecurityDeclarationRequestNotSent",
            "SafetyAndSecurityDeclarationValidationRuleChange",
            "ImportControlSystemDeclarationStatusUpdate",
            "IcsValidationRuleChange"
        };
        private readonly int m_RetriesUntilUserNotifiedWebsocketIsDown = 3;
        private readonly IAuthHttpClientFactory m_AuthHttpClientFactory;
        private int m_Interval;
        /// <summary>
        /// Fetched from the factory on every access instead of being cached, so a client destroyed
        /// after a new licence is replaced on the next use.
        /// </summary>
        private IHttpClient HttpClient
        {
            get { return GetHttpClient(); }
        }

        public GatewayStatus Status { get; private set; }

        /// <summary>
        /// Resolves every collaborator from the container up front and reads the socket URI and
        /// queue names once, so later configuration changes need a new controller. All registered
        /// IAcknowledgeNotification implementations are copied into a list that is searched by
        /// event name when acknowledging.
        /// </summary>
        public HeliosGatewayController(IUnityContainer unityContainer)
        {
            Status = GatewayStatus.NotRunning;
            m_AuthHttpClientFactory = unityContainer.Resolve<IAuthHttpClientFactory>();
            m_HeliosConfigReader = unityContainer.Resolve<IHeliosConfigurationReader>();
            m_WebSocketUri = m_HeliosConfigReader.GetConfigurationValue("WebSocketUri");
            m_SendQueueName = Properties.Settings.Default.SendQueueName;
            m_ReceiveQueueName = Properties.Settings.Default.CdsReceiveQueueName;
            m_UnityContainer = unityContainer;
            m_MessageCorrelator = m_UnityContainer.Resolve<IHeliosMessageCorrelator>();
            m_RequestHandlerFactory = m_UnityContainer.Resolve<IHeliosRequestHandlerFactory>();
            m_FetchHeliosNotificationHandlerFactory = m_UnityContainer.Resolve<IFetchHeliosNotificationHandlerFactory>();
            m_NotificationAcknowledgers = m_UnityContainer.ResolveAll<IAcknowledgeNotification>().ToList();
            m_MailboxAcknowledger = m_UnityContainer.Resolve<IMailboxAcknowledger>();
            m_MailboxReprocessor = m_UnityContainer.Resolve<IMailboxReprocessor>();
            m_NotifiableQueue = new NotifiableQueue<string>();
            // Every enqueue raises Enqueued, which is what starts the background drain in
            // OnMessageEnqueued.
            m_NotifiableQueue.Enqueued += OnMessageEnqueued;
            m_LicenseReader = new LicenseReader();
            // Removing before adding keeps a single subscription if this handler is already
            // attached.
            m_LicenseReader.NewLicenseReceived -= OnNewLicenseReceived;
            m_LicenseReader.NewLicenseReceived += OnNewLicenseReceived;
        }

        /// <summary>
        /// Closes the current socket and drops the HTTP client so that LogOn builds a fresh socket
        /// manager and requests a new bearer token under the new licence.
        /// </summary>
        private void OnNewLicenseReceived(object sender, EventArgs e)
        {
            Logger.Info("New license received");
            m_WebSocketManager.Close();
            m_AuthHttpClientFactory?.DestroyHttpClient();
            LogOn();
        }

        /// <summary>
        /// The order matters: queues are created before LogOn, because notifications that arrive
        /// once the socket connects are posted to the inbound queue.
        /// </summary>
        public void Start()
        {
            Logger.Info("Start Requested");
            SetHeliosGatewayStatus(HeliosGatewayStatus.NotFaulted);
            InitialiseMessageQueues();
            LogOn();
        }

        private IHttpClient GetHttpClient()
        {
            return m_AuthHttpClientFactory.GetHttpClient();
        }

        /// <summary>
        /// Dereferences m_WebSocketManager, so it may only run after LogOn has created one; Dispose
        /// reaches this method as well.
        /// </summary>
        public void Stop()
        {
            Logger.Info("Stop Requested");
            LogOff();
            UnbindFromWebSocketManagerEvents();
            m_WebSocketManager.MessageReceived -= OnHeliosNotificationReceived;
            m_LicenseReader.NewLicenseReceived -= OnNewLicenseReceived;
        }

        /// <summary>
        /// Declared async void, so callers such as timer callbacks and the licence handler start
        /// the connection without waiting for it and receive no exceptions from it.
        /// </summary>
        public async void LogOn()
        {
            Logger.Info("Logging in to Helios");
            await SetupWebSocketManager();
        }

        public void LogOff()
        {
            Logger.Info("Logging off of Helios");
        }

        /// <summary>
        /// An inbound queue fault only sets the status and carries on, whereas an outbound fault
        /// returns before MessageArrived is subscribed, so no engine messages are consumed.
        /// </summary>
        private void InitialiseMessageQueues()
        {
            Logger.Info("Initialising Message Queues");
            if (InboundMessageQueue.Status.Equals(MessageQueueStatusEnum.Faulted))
            {
                Logger.Error("Creating Inbound queue failed");
                SetStatus(GatewayStatus.ReceiveQueueFaulted);
            }

            Logger.Info("Creating Outbound queue (CDSGateway --> Helios)");
            m_OutboundMessageQueue = MessageQueueWrapper<HeliosMessagePayload>.CreateListeningQueue(m_SendQueueName);

            if (m_OutboundMessageQueue.Status.Equals(MessageQueueStatusEnum.Faulted))
            {
                Logger.Error("Creating Outbound queue failed");
                SetStatus(GatewayStatus.SendQueueFaulted);
                return;
            }

            Logger.Info("Connected MessageArrived event");
            m_OutboundMessageQueue.MessageArrived += MessageArrivedFromMessageProcessingEngine;
        }

        /// <summary>
        /// Each call builds a new manager and attaches the notification handler to it; connection
        /// lifecycle handlers are attached only after a successful connect.
        /// </summary>
        private async Task SetupWebSocketManager()
        {
            m_WebSocketManager = new WebSocketManagerSharp(m_WebSocketUri);
            m_WebSocketManager.MessageReceived += OnHeliosNotificationReceived;
            await ConnectToWebSocket();
        }

        /// <summary>
        /// Connects at most once per call; retries are driven by the test timer started in the
        /// finally block, whose expiry calls LogOn again. An early return when already connected
        /// still runs the finally block, which resets the retry counter, rebinds events and
        /// schedules a new test.
        /// </summary>
        private async Task ConnectToWebSocket()
        {
            // Detached first so that BindToWebSocketManagerEvents never leaves duplicate handlers,
            // and so that a disconnect during this attempt does not start a second, overlapping
            // reconnect.
            UnbindFromWebSocketManagerEvents();
            try
            {
                try
                {
                    Logger.Trace(x => x.Message("Attempting to re-connect to web socket"));
                    if (m_WebSocketManager.IsConnected)
                    {
                        Logger.Info("Web socket has re-connected");
                        return;
                    }

                    /*This MUST always be re-read*/
                    m_BearerToken = await HttpClient.GetBearerToken();
                    // Registration for events happens inside DoConnect only when the socket
                    // reports connected; its boolean result is not used here because IsConnected
                    // is checked again below.
                    await DoConnect();
                }
                catch (HttpException ex)
                {
                    Logger.Warn(x => x.Message("An unexpected exception occurred attempting to get a bearer token").Exception(ex));
                }
                catch (Exception e)
                {
                    Logger.Debug(x => x.Message("An unexpected exception occurred when trying to invoke start on the WebSocketManager").Exception(e));
                }
            }
            finally
            {
                if (!m_WebSocketManager.IsConnected)
                {
                    Logger.Trace(x => x.Message("Web Socket not connected. Starting timer to retry"));

                    // Warns only on the first failure in a run, so repeated attempts do not flood
                    // the log at warning level.
                    if (m_ConnectionRetryCounter == 0)
                    {
                        Logger.Warn(x => x.Message("Web Socket not connected, attempting to re-connect to web socket."));
                    }

                    // Example: with the threshold at 3, the third and every later consecutive
                    // failure log the still-not-connected warning and raise the disconnected
                    // notification.
                    m_ConnectionRetryCounter++;
                    if (m_ConnectionRetryCounter >= m_RetriesUntilUserNotifiedWebsocketIsDown)
                    {
                        Logger.Warn(x => x.Message("Web Socket still not connected after {0} reconnection attempts", m_ConnectionRetryCounter));
                        NotifyWebsocketDisconnected();
                    }

                    // Failures before the first confirmed TestMessage do not enter the reconnect
                    // state, so the initial attempts keep the short ten second test wait.
                    if (m_InitialWebSocketConnectionComplete)
                    {
                        m_WebSocketInReconnectState = true;
                    }
                }
                else
                {
                    Logger.Trace(x => x.Message("Web Socket is connected"));
                    // The reconnected notification is raised only when the disconnected one was
                    // raised, that is after at least three failures in a row.
                    if (m_ConnectionRetryCounter >= m_RetriesUntilUserNotifiedWebsocketIsDown)
                    {
                        NotifyWebsocketReconnected();
                    }

                    m_ConnectionRetryCounter = 0;
                    BindToWebSocketManagerEvents();
                }

                // Runs on both outcomes; when not connected no test event is posted, so the timer
                // expires as a WebSocketCheck and triggers the next LogOn.
                await ConfirmWebSocketConnected(WebSocketTestType.WebSocketCheck);
            }
        }

        /// <summary>
        /// Marks the socket as failed before reconnecting so that the following test uses the
        /// longer random wait and unread messages are fetched once a TestMessage arrives.
        /// </summary>
        private async void OnWebSocketDisconnected(object sender, CloseEventArgs e)
        {
            Logger.Info(x => x.Message("Web socket disconnected with the following reason: [{0}] and code: [{1}]", e.Reason, e.Code));
            m_WebSocketInReconnectState = true;
            await ConnectToWebSocket();
        }

        private void NotifyWebsocketDisconnected()
        {
        }

        private void NotifyWebsocketReconnected()
        {
        }

        /// <summary>
        /// WebSocketCheck expects a TestMessage before the timer fires and treats expiry as a
        /// failure; KeepAlive expiry only starts a new WebSocketCheck.
        /// </summary>
        private enum WebSocketTestType
        {
            WebSocketCheck,
            KeepAlive
        }

        /// <summary>
        /// Replaces any pending timer with a new one-shot timer, since the infinite period means it
        /// fires once, carrying the test type as the callback state.
        /// </summary>
        private void RestartWebSocketTestTimer(WebSocketTestType webSocketTestType, TimeSpan webSocketEventWaitTime)
        {
            lock (WebSocketTimerLockObject)
            {
                if (m_TestingWebSocketEventWaitTimer != null)
                {
                    m_TestingWebSocketEventWaitTimer.Stop();
                    m_TestingWebSocketEventWaitTimer = null;
                }

                ITimerFactory timerCreator = new TimerFactory();
                m_TestingWebSocketEventWaitTimer = timerCreator.GetTimer();
                Logger.Debug(x => x.Message("Resetting web socket for test type: [{0}] for [{1}]ms", webSocketTestType, webSocketEventWaitTime.TotalMilliseconds));
                m_TestingWebSocketEventWaitTimer.Start(TestWebSocketEventWaitTimerElapsed, webSocketTestType, webSocketEventWaitTime, Timeout.InfiniteTimeSpan);
            }
        }

        private void StopWebSocketTestTimer()
        {
            lock (WebSocketTimerLockObject)
            {
                if (m_TestingWebSocketEventWaitTimer != null)
                {
                    m_TestingWebSocketEventWaitTimer?.Stop();
                    m_TestingWebSocketEventWaitTimer = null;
                }
            }
        }

        /// <summary>
        /// Starts the expiry timer before posting the test event, so a TestMessage that arrives
        /// quickly is able to stop it. The wait is ten seconds, or 60 to 299 whole seconds in the
        /// reconnect state because Random.Next excludes its upper bound.
        /// </summary>
        private async Task ConfirmWebSocketConnected(WebSocketTestType webSocketTestType)
        {
            Logger.Debug("About to test the websocket.");

            var webSocketEventWaitTime = TimeSpan.FromSeconds(10);

            if (m_WebSocketInReconnectState)
            {
                webSocketEventWaitTime = TimeSpan.FromSeconds(Random.Next(60, 300)); /*1-5 mins*/
                Logger.Info(x => x.Message("As the Helios web socket is in a failed state, setting web socket test wait timer to {0}ms", webSocketEventWaitTime.TotalMilliseconds));
            }

            RestartWebSocketTestTimer(webSocketTestType, webSocketEventWaitTime);

            // When the socket is not connected nothing is posted, and the check relies entirely on
            // the timer expiring.
            if (m_WebSocketManager.IsConnected)
            {
                var testEventUri = m_HeliosConfigReader.GetConfigurationValue("WebSocketTestMessage");
                var response = await HttpClient.PostAsync(testEventUri, "{}");

                if (!response.IsSuccessStatusCode)
                {
                    // Throttles error logging. Counting from zero, failure 1 logs and raises the
                    // count to 1; failure 60 takes it to 60, logs and resets it to 0; failure 61
                    // logs again because the count is 0. So logs occur at failures 1, 60, 61, 120,
                    // 121 and so on.
                    if (m_LogPostTestMessageErrorCount == 0)
                    {
                        Logger.Error(x => x.Message("An error occurred when attempting to invoke Helios with URI: [{0}]. StatusCode: [{1}] - [{2}]", testEventUri, response.StatusCode, response.ReasonPhrase));
                    }

                    m_LogPostTestMessageErrorCount++;
                    if (m_LogPostTestMessageErrorCount >= 60)
                    {
                        Logger.Error(x => x.Message("An error occurred when attempting to invoke Helios with URI: [{0}]. StatusCode: [{1}] - [{2}]", testEventUri, response.StatusCode, response.ReasonPhrase));
                        m_LogPostTestMessageErrorCount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the drain worker while m_LockObject is held, so its blocking Wait calls delay
        /// every queued notification behind it. A mailbox reprocess is requested on every
        /// TestMessage; unread messages are fetched on the first success and after recovering from
        /// the reconnect state.
        /// </summary>
        private void HandleTestEventMessage()
        {
            try
            {
                Logger.Info("Successfully received a TestMessage event. This indicates that the WebSocket is working correctly.");
                StopWebSocketTestTimer();

                Logger.Info("Invoking Helios to request reprocess of any unacknowledged notifications in the Helios mailbox");
                m_MailboxReprocessor.RequestReprocessOfUnacknowledgedMailboxNotifications().Wait();

                if (!m_InitialWebSocketConnectionComplete)
                {
                    Logger.Info("Invoking Helios to retrieve any unread messages which might have been missed whilst the service was not running.");
                    FetchUnreadHeliosMessages().Wait();
                    m_InitialWebSocketConnectionComplete = true;
                    // Returning here still runs the finally block, so the keep-alive timer is
                    // scheduled after the first success as well.
                    return;
                }

                if (m_WebSocketInReconnectState)
                {
                    Logger.Info("The web socket is no longer in a failed state. Invoking Helios to retrieve any unread messages which might have been missed during the downtime.");

                    FetchUnreadHeliosMessages().Wait();
                    m_WebSocketInReconnectState = false;

                    m_InitialWebSocketConnectionComplete = true;
                }
            }
            finally
            {
                Logger.Debug("Resetting Web Socket Event Wait Timer to keep alive.");
                RestartWebSocketTestTimer(WebSocketTestType.KeepAlive, TimeSpan.FromMinutes(10));
            }
        }

        /// <summary>
        /// Timer callback, run as async void. A KeepAlive expiry begins a fresh WebSocketCheck,
        /// while a WebSocketCheck expiry means no TestMessage came back in time and the socket
        /// manager is rebuilt.
        /// </summary>
        private async void TestWebSocketEventWaitTimerElapsed(object state)
        {
            Logger.Debug("TestWebSocketEventWaitTimerElapsed invoked. Stopping timer.");
            StopWebSocketTestTimer();

            // The state is the WebSocketTestType boxed by RestartWebSocketTestTimer.
            var testType = (WebSocketTestType)state;

            try
            {
                Logger.Debug(x => x.Message("Web Socket Test Type is: [{0}]", testType));

                if (testType == WebSocketTestType.KeepAlive)
                {
                    await ConfirmWebSocketConnected(WebSocketTestType.WebSocketCheck);
                }
                else
                {
                    if (m_WebSocketInReconnectState)
                    {
                        Logger.Warn(x => x.Message("The Helios web socket is still in a failed state. Helios will currently not be able to pass notifications to Sequoia. The gateway will continue to reconnect until the issue has been resolved."));
                    }
                    else
                    {
                        m_WebSocketInReconnectState = true;
                        Logger.Warn(x => x.Message("The Helios web socket did not receive a valid test notification within the alloted period. Helios will currently not be able to pass notifications to Sequoia. The Helios gateway is now in a faulted state and will continue to attempt to recover."));
                    }

                    // Dropping the reference before LogOn means SetupWebSocketManager creates a
                    // new manager; handlers bound to the old one stay attached to it.
                    m_WebSocketManager = null;
                    LogOn();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to verify that the web socket is connected. Re attempting web socket check in 10 seconds.").Exception(ex));
                // Only exceptions raised before the awaits complete reach this handler; it
                // schedules another check in ten seconds so the cycle does not stop.
                RestartWebSocketTestTimer(WebSocketTestType.WebSocketCheck, TimeSpan.FromSeconds(10));
            }
        }

        /// <summary>
        /// Runs every registered fetcher in turn and awaits each payload's notification handler one
        /// at a time, so messages reach the inbound queue in fetch order. The first exception stops
        /// the remaining fetchers.
        /// </summary>
        private async Task FetchUnreadHeliosMessages()
        {
            IEnumerable<IUnreadHeliosMessageFetcher> unreadHeliosMessageFetchers = m_UnityContainer.Resolve<IUnreadHeliosMessageFactory>().GetAllUnreadHeliosMessageFetchers();
            foreach (IUnreadHeliosMessageFetcher unreadMessageFetcher in unreadHeliosMessageFetchers)
            {
                IEnumerable<HeliosMessagePayload> unreadHeliosMessages = await unreadMessageFetcher.InvokeHeliosToFetchUnreadMessages(HttpClient);
                foreach (var payload in unreadHeliosMessages)
                {
                    await m_FetchHeliosNotificationHandlerFactory.GetMessageHandler(payload.MessageAction).HandleMessage(payload, InboundMessageQueue);
                }
            }
        }

        /// <summary>
        /// Unbinds before binding so that repeated successful connects keep exactly one
        /// subscription per event.
        /// </summary>
        private void BindToWebSocketManagerEvents()
        {
            UnbindFromWebSocketManagerEvents();
            Logger.Debug("Binding to web socket manager events");
            m_WebSocketManager.Connected += OnWebSocketConnected;
            m_WebSocketManager.Disconnected += OnWebSocketDisconnected;
            m_WebSocketManager.ErrorReceived += OnError;
        }

        private void UnbindFromWebSocketManagerEvents()
        {
            Logger.Debug("Unbinding from web socket manager events");
            m_WebSocketManager.Connected -= OnWebSocketConnected;
            m_WebSocketManager.Disconnected -= OnWebSocketDisconnected;
            m_WebSocketManager.ErrorReceived -= OnError;
        }

        /// <summary>
        /// Event registration depends on the connected state after Start; a failed registration
        /// throws back to ConnectToWebSocket.
        /// </summary>
        private async Task<bool> DoConnect()
        {
            await m_WebSocketManager.Start(m_BearerToken);
            if (m_WebSocketManager.IsConnected)
            {
                await RegisterForEvents();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the debounce timer only when none exists and stops it before restarting, so each
        /// change pushes publication ten seconds past the latest one. A notification is buffered
        /// only when no buffered message text already contains the event name. Example: two
        /// GbDeclarationValidationRuleChange messages at 0 s and 5 s buffer only the first, and it
        /// is published at 15 s.
        /// </summary>
        private void StartTimerToPauseProcessingValidationRuleExpired(string eventName, string notificationMessage)
        {
            if (m_WrappedTimerRuleValidation == null)
            {
                ITimerFactory timerCreator = new TimerFactory();
                m_WrappedTimerRuleValidation = timerCreator.GetTimer();
            }

            m_WrappedTimerRuleValidation.Stop();

            if (!m_ValidationRuleExpiredEventNotifications.Any(x => x.Contains(eventName)))
            {
                Logger.Debug(x => x.Message("Queuing notification with event name: [{0}] to be published after timer elapsed", notificationMessage));
                m_ValidationRuleExpiredEventNotifications.Add(notificationMessage);
            }

            Logger.Debug("About to start validation rule timer to delay processing of validation rule expiry");

            m_WrappedTimerRuleValidation.Start(ValidationRuleExpiredNotificationWaitElapsed, null, TimeSpan.FromSeconds(10), Timeout.InfiniteTimeSpan);
        }

        private async void RetryConnectToWebSocketTimeoutElapsed(object state)
        {
            await ConnectToWebSocket();
        }

        /// <summary>
        /// Replays the buffered messages with a null event payload, so they are sent to the inbound
        /// queue without correlation metadata or acknowledgement, then empties the buffer.
        /// </summary>
        private void ValidationRuleExpiredNotificationWaitElapsed(object state)
        {
            StopValidationRuleExpiredTimer();

            foreach (var validationEventName in m_ValidationRuleExpiredEventNotifications)
            {
                Logger.Debug(x => x.Message("About to process message. [{0}]", validationEventName));
                ProcessMessage(validationEventName, null);
            }

            Logger.Debug("Clearing validation rule expired event notifications");

            m_ValidationRuleExpiredEventNotifications.Clear();
        }

        /// <summary>
        /// Nulls the reference so that the next StartTimerToPauseProcessingValidationRuleExpired
        /// builds a new timer.
        /// </summary>
        private void StopValidationRuleExpiredTimer()
        {
            if (m_WrappedTimerRuleValidation == null)
            {
                return;
            }

            m_WrappedTimerRuleValidation.Stop();
            m_WrappedTimerRuleValidation = null;
            Logger.Debug("Timer stopped for rule validation...");
        }

        private void OnWebSocketConnected(object sender, EventArgs e)
        {
            Logger.Info("Successfully connected to the Web Socket.");
        }

        /// <summary>
        /// Non-success responses are only logged, so the connection is kept even if no events were
        /// registered; exceptions are logged and rethrown to the caller.
        /// </summary>
        private async Task RegisterForEvents()
        {
            var uri = "/api/event/events";
            var content = JsonConvert.SerializeObject(new EventNamesPayload { EventNames = m_EventsToRegisterFor });
            try
            {
                Logger.Debug(x => x.Message($"About to register for events on URI: [{uri}]"));
                var response = await HttpClient.PutAsync(uri, content);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("StatusCode: [{0}] *** {1}", response.StatusCode, response.ReasonPhrase));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error when attempting to register for events with name: ").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Routes by communication type to the request or notification handler factory; both hand
        /// replies to the inbound queue. MessageProcessed is called after any branch, including
        /// unknown types, but not if a handler throws.
        /// </summary>
        private async void MessageArrivedFromMessageProcessingEngine(object sender, MessageArrivedEventArgs<HeliosMessagePayload> e)
        {
            var messagePayload = e.ArrivedContent;

            if (messagePayload.CommunicationType == MessageCommunicationType.Request)
            {
                await m_RequestHandlerFactory.GetMessageHandler(messagePayload.MessageAction).HandleMessage(messagePayload, InboundMessageQueue);
            }
            else if (messagePayload.CommunicationType == MessageCommunicationType.Notification)
            {
                await m_FetchHeliosNotificationHandlerFactory.GetMessageHandler(messagePayload.MessageAction).HandleMessage(messagePayload, InboundMessageQueue);
            }
            else
            {
                Logger.Error(x => x.Message("Unexpected MessageCommunicationType specified. Unable to process a meessage with MessageCommunicationType [{0}]", messagePayload.CommunicationType));                
            }
            m_OutboundMessageQueue.MessageProcessed();
        }

        /// <summary>
        /// Stores the status before raising the event so that handlers read the new value.
        /// </summary>
        private void SetStatus(GatewayStatus gatewayStatus)
        {
            Status = gatewayStatus;
            OnStatusChanged(gatewayStatus);
        }

        private void OnError(object sender, string message)
        {
            Logger.Debug(x => x.Message($"Web socket reported the following error: [{message}]"));
        }

        /// <summary>
        /// Kept short because it runs on the socket's receive path; parsing and forwarding happen
        /// on the drain worker.
        /// </summary>
        private void OnHeliosNotificationReceived(object sender, string notificationMessage)
        {
            Logger.Debug(x => x.Message($"Enqueuing message with content {notificationMessage}"));
            m_NotifiableQueue.Enqueue(notificationMessage);
            Logger.Debug(x => x.Message($"Message Enqueued with content {notificationMessage}"));
        }

        /// <summary>
        /// Starts at most one pool worker that holds m_LockObject and drains the queue until it is
        /// empty. Each message is parsed, test and validation rule events are handled locally, and
        /// the rest are posted to the inbound queue and then acknowledged.
        /// </summary>
        private void OnMessageEnqueued(object sender, EventArgs e)
        {
            if (m_InProgress)
            {
                return;
            }
            var threadPool = new ThreadPoolWrapper();
            threadPool.QueueUserWorkItem(state =>
            {
                Logger.Debug("Message has been enqueued. Attempting to access lock");
                lock (m_LockObject)
                {
                    try
                    {
                        m_InProgress = true;
                        Logger.Debug("Lock accessed");
                        while (m_NotifiableQueue.Count > 0)
                        {
                            var notificationMessage = m_NotifiableQueue.Dequeue();
                            var eventPayload = JsonConvert.DeserializeObject<EventPayload>(notificationMessage);
                            if (ShouldForwardToMessageProcessingEngine(eventPayload.EventName, notificationMessage))
                            {
                                Logger.Debug(x => x.Message($"Processing notification message: [{notificationMessage}]"));
                                var messagePayload = ProcessMessage(notificationMessage, eventPayload);

                                // A non-empty notification id is acknowledged through the mailbox;
                                // otherwise the first acknowledger registered for the event name
                                // acknowledges the posted payload, and events with neither are not
                                // acknowledged.
                                if (eventPayload.NotificationId != null && eventPayload.NotificationId != Guid.Empty)
                                {
                                    m_MailboxAcknowledger.InvokeHeliosToAcknowledgeNotification(eventPayload.NotificationId.Value);
                                }
                                else if (ShouldAcknowledgeMessage(eventPayload.EventName))
                                {
                                    m_NotificationAcknowledgers.First(x => x.EventName == eventPayload.EventName).InvokeHeliosToAcknowledgeMessage(messagePayload);
                                }
                            }
                        }
                    }
                    finally
                    {
                        m_InProgress = false;
                    }
                }
            });
        }

        private bool ShouldAcknowledgeMessage(string eventName)
        {
            return m_NotificationAcknowledgers.Any(x => x.EventName == eventName);
        }

        /// <summary>
        /// Returns false for events consumed here: TestMessage drives the health check and the four
        /// validation rule change events go through the debounce buffer.
        /// </summary>
        private bool ShouldForwardToMessageProcessingEngine(string eventName, string notificationMessage)
        {
            if (eventName == "TestMessage")
            {
                HandleTestEventMessage();
                return false;
            }
            if (new[] { "GbDeclarationValidationRuleChange", "CtcValidationRuleChange", "SafetyAndSecurityDeclarationValidationRuleChange", "IcsValidationRuleChange" }.Contains(eventName))
            {
                HandleValidationRuleChange(eventName, notificationMessage);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stopping first discards the current timer so that the following call creates a new one
        /// and starts it again from zero.
        /// </summary>
        private void HandleValidationRuleChange(string eventName, string notificationMessage)
        {
            StopValidationRuleExpiredTimer();
            StartTimerToPauseProcessingValidationRuleExpired(eventName, notificationMessage);
        }

        /// <summary>
        /// Wraps the raw notification JSON as a Notification payload and posts it to the inbound
        /// queue, creating that queue on first use. The returned payload is what the event
        /// acknowledgers receive.
        /// </summary>
        private HeliosMessagePayload ProcessMessage(string notificationMessage, EventPayload eventPayload)
        {
            Logger.Debug(x => x.Message($"Helios notification received: [{notificationMessage}]"));
            var messagePayload = new HeliosMessagePayload()
            {
                MessageContent = notificationMessage,
                CommunicationType = MessageCommunicationType.Notification
            };

            Logger.Debug("Passing Notification message to Inbound Message Queue");
            /* Add Message Correlation meta data if required */
            if (eventPayload != null)
            {
                AddMessageCorrelationIfRequired(eventPayload, messagePayload);
            }

            InboundMessageQueue.Send(messagePayload);
            return messagePayload;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The m_Disposed flag makes repeated calls do nothing. Queues are detached before Stop, so
        /// no engine message is dispatched while the socket is shutting down.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }
            if (disposing)
            {
                DetachFromMessageQueues();
                Stop();
            }

            m_Disposed = true;
        }

        /// <summary>
        /// Each queue is handled in its own try block and nulled in finally, so a failure disposing
        /// one still leaves both references cleared and lets the other be disposed.
        /// </summary>
        private void DetachFromMessageQueues()
        {
            try
            {
                if (m_InboundMessageQueue != null)
                {
                    Logger.Info("Disconnecting from the Inbound queue (Helios --> Sequoia)");
                    m_InboundMessageQueue.Dispose();
                    m_InboundMessageQueue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Could not dispose Inbound Message Queue").Exception(ex));
            }
            finally
            {
                m_InboundMessageQueue = null;
            }

            try
            {
                if (m_OutboundMessageQueue != null)
                {
                    Logger.Info("Disconnecting from the Outbound queue (Sequoia --> Helios)");
                    // Unsubscribed before disposal so that no MessageArrived callback runs against
                    // a disposed queue.
                    m_OutboundMessageQueue.MessageArrived -= MessageArrivedFromMessageProcessingEngine;
                    m_OutboundMessageQueue.Dispose();
                    m_OutboundMessageQueue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Could not dispose Outbound Message Queue").Exception(ex));
            }
            finally
            {
                m_OutboundMessageQueue = null;
            }
        }

        public event EventHandler<GatewayStatusChangedEventArgs> StatusChanged;
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        /// <summary>
        /// Only FinalSupplementaryDeclarationReportReady events are correlated. The local reference
        /// number is read from the event's Message JSON, the matching user ids are taken and
        /// removed, so a second identical event finds none, and they are attached as a JSON array
        /// under UserIds only when at least one exists.
        /// </summary>
        private void AddMessageCorrelationIfRequired(EventPayload eventPayload, HeliosMessagePayload messagePayload)
        {
            if (eventPayload.EventName == "FinalSupplementaryDeclarationReportReady")
            {
                var localReference = JsonConvert.DeserializeObject<HeliosFinalSupplementaryDeclarationReportReadyCorrelationKey>(eventPayload.Message);
                var userIds = m_MessageCorrelator.RetrieveAndRemoveCorrelation(
                    "process://generateFinalSupplementaryDeclaration", 
                    localReference.LocalReferenceNumber);

                if (userIds.Any())
                {
                    messagePayload.AddMetaDataValue("UserIds", JsonConvert.SerializeObject(userIds));
                }
            }
        }

        protected virtual void OnStatusChanged(GatewayStatus status)
        {
            Logger.InfoFormat("CDSGateway: {0}", status);
            StatusChanged?.Invoke(this, new GatewayStatusChangedEventArgs(status));
        }

        /// <summary>
        /// Raises HeliosGatewayStatusChanged only when the value actually changes, so repeated
        /// calls with the same status are silent.
        /// </summary>
        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            if (m_HeliosGatewayStatus == status)
            {
                return;
            }

            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            HeliosGatewayStatusChanged?.Invoke(this, status);
        }
    }
}
