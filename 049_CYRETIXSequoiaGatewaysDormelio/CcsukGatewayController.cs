/*
 * Runs a CCS-UK session as a chain of status events between a receive channel and a send channel,
 * and bridges it to two message queues. LogOn only starts listening. ListenerStarted then connects
 * the sender, Connected sends a handshake, the handshake response triggers a logon request, and
 * LoggedOn opens the queues and starts receiving. SetStatus maps each step to a GatewayStatus and
 * raises StatusChanged. A coarser CcsukGatewayStatus is raised only when it changes. A reconnect
 * timer retries the send connection after a failure or a missing handshake response. Outbound
 * queue messages are sent to the host, and messages received from the host are posted to the
 * inbound queue.
 */
using System;
using System.Configuration;
using System.Threading;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Dormelio.Common;

namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    /// <summary>
    /// This class aggregates the communication channels and is the root of the component.
    /// </summary>
    /// <remarks>
    /// <para>This class owns the status of the Gateway as a whole as well as provideing an 
    /// interface to the channels to external consumers.</para>
    /// </remarks>
    internal class CcsukGatewayController : ICcsukGateway, IDisposable
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CcsukGatewayController));
        private bool m_Disposed;
        private ISendChannel m_SendChannel;
        private IReceiveChannel m_ReceiveChannel;
        private readonly ICcsukGatewaySettings m_Settings;
        /// <summary>
        /// Created lazily by InboundMessageQueue. DetachFromMessageQueues nulls it, so the next
        /// access builds a new queue.
        /// </summary>
        private MessageQueueWrapper<CargoMessage> m_InboundMessageQueue;
        /// <summary>
        /// Created only in InitialiseMessageQueues, after the gateway has logged on.
        /// </summary>
        private MessageQueueWrapper<string> m_OutboundMessageQueue;
        /// <summary>
        /// Serialises the lazy creation of the inbound queue.
        /// </summary>
        private readonly object m_SyncObject = new Object();
        /// <summary>
        /// Keeps its default value until the first SetCcsukGatewayStatus. Repeats of the same value
        /// raise no event.
        /// </summary>
        private CcsukGatewayStatus m_CcsukGatewayStatus;
        /// <summary>
        /// Non-null only while a reconnect attempt is scheduled.
        /// </summary>
        private Timer m_ReconnectTimer;

        /// <summary>
        /// The outer null check skips the lock once the queue exists, and the inner check stops two
        /// threads from both creating it. The property then reads PendingMessageCount up to three
        /// times, for example logging failures at count 0 and 1 and succeeding on the third read.
        /// It returns the queue whether or not any read succeeded.
        /// </summary>
        protected MessageQueueWrapper<CargoMessage> InboundMessageQueue
        {
            get
            {
                if (m_InboundMessageQueue == null)
                {
                    lock (m_SyncObject)
                    {
                        if (m_InboundMessageQueue == null)
                        {
                            Logger.Info("Creating Inbound queue (CCSUK --> Sequoia)");
                            m_InboundMessageQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(
                                m_Settings.ReceiveQueueName);

                            int count = 0;
                            while (count < 3)
                            {
                                try
                                {
                                    int pendingCount = m_InboundMessageQueue.PendingMessageCount;
                                    Logger.Debug(x=> x.Message("Inbound queue (CCSUK --> Sequoia) pending message count is [{0}]", pendingCount));

                                    break;
                                }
                                catch (Exception ex)
                                {
                                    Logger.Debug(x=> x.Message("Inbound queue (CCSUK --> Sequoia) threw exception on attempt [{0}]",count).Exception(ex));
                                    count++;
                                }
                            }
                        }
                    }
                }

                return m_InboundMessageQueue;
            }
        }

        /// <summary>
        /// Both constructors set it to NotRunning, and only SetStatus changes it afterwards.
        /// </summary>
        public GatewayStatus Status { get; private set; }
        public ICcsukGatewaySettings Settings
        {
            get
            {
                return m_Settings;
            }
        }

        public event EventHandler<GatewayStatusChangedEventArgs> StatusChanged;
        public event Action<object, CcsukGatewayStatus> CcsukGatewayStatusChanged;

        /// <summary>
        /// Reads its own configuration and throws ConfigurationErrorsException when ReadSettings
        /// fails. The channels are wired up here, but nothing connects until LogOn or Start.
        /// </summary>
        public CcsukGatewayController()
        {
            ICcsukGatewaySettings settings = new Common.CcsukConfiguration.CcsukGatewaySettings();
            if (!settings.ReadSettings())
            {  
                Logger.Error("Gateway configuration settings not found");
                throw new ConfigurationErrorsException("Gateway configuration settings not found");
            }

            m_Settings = settings;         
            Status = GatewayStatus.NotRunning;

            Logger.InfoFormat("Reconnect poll interval set to {0} seconds", CcsukGatewayController.GetReconnectInterval());

            Logger.Info("Creating Send Channel");
            InitialiseSendChannel();

            Logger.Info("Creating Receive Channel");
            InitialiseReceiveChannel();
        }

        /// <summary>
        /// Uses the supplied settings as given, with the same wiring as the parameterless
        /// constructor.
        /// </summary>
        public CcsukGatewayController(ICcsukGatewaySettings settings)
        {
            m_Settings = settings;
            Status = GatewayStatus.NotRunning;

            Logger.Debug("Creating Send Channel");
            InitialiseSendChannel();

            Logger.Debug("Creating Receive Channel");
            InitialiseReceiveChannel();
        }

        /// <summary>
        /// Resetting to NotFaulted first lets a later Faulted or CannotRun raise
        /// CcsukGatewayStatusChanged again.
        /// </summary>
        public void Start()
        {
            Logger.Info("Logging On");
            SetCcsukGatewayStatus(CcsukGatewayStatus.NotFaulted);
            LogOn();
        }

        public void Stop()
        {
            Logger.Info("Logging Off");
            LogOff();
        }

        /// <summary>
        /// Called once LoggedOn arrives. A faulted inbound queue is reported, but setup carries on
        /// to the outbound queue. A faulted outbound queue returns before subscribing, so no
        /// outbound messages are picked up.
        /// </summary>
        private void InitialiseMessageQueues()
        {
            Logger.Info("Initialising Message Queues");

            if (InboundMessageQueue.Status.Equals(MessageQueueStatusEnum.Faulted))
            {
                Logger.Error("Creating Inbound queue failed");
                SetStatus(GatewayStatus.ReceiveQueueFaulted);
            }

            Logger.Info("Creating Outbound queue (Sequoia --> CCSUK)");
            m_OutboundMessageQueue = MessageQueueWrapper<string>.CreateListeningQueue(
                m_Settings.SendQueueName);
          
            if (m_OutboundMessageQueue.Status.Equals(MessageQueueStatusEnum.Faulted))
            {
                Logger.Error("Creating Outbound queue failed");
                SetStatus(GatewayStatus.SendQueueFaulted);
                return;
            }

            Logger.Info("Connected MessageArrived event");
            m_OutboundMessageQueue.MessageArrived += MessageArrivedToSendToCcsuk;
        }



        /// <summary>
        /// Both initialisers read Settings, so m_Settings must be assigned before they run, as both
        /// constructors do.
        /// </summary>
        internal void InitialiseSendChannel()
        {
            m_SendChannel = new SendChannel();
            m_SendChannel.Settings = Settings;
            m_SendChannel.StatusChanged += SendChannelStatusChange;
        }

        internal void InitialiseReceiveChannel()
        {
            m_ReceiveChannel = new ReceiveChannel();
            m_ReceiveChannel.Settings = Settings;
            m_ReceiveChannel.StatusChanged += ReceiveChannelStatusChange;
            m_ReceiveChannel.MessageReceived += ReceiveChannelMessageReceived;
        }

        /// <summary>
        /// Reports each send channel state as a gateway status, then takes the next step of the
        /// logon chain or tears down after a failure.
        /// </summary>
        private void SendChannelStatusChange(object sender, ChannelEventArgs<SendChannelStatus> e)
        {
            switch (e.Args)
            {
                case SendChannelStatus.Connecting:
                    SetStatus(GatewayStatus.SendChannelConnecting);
                    break;
                case SendChannelStatus.Connected:
                    SetStatus(GatewayStatus.SendChannelConnected);
                    // A successful connection cancels any pending reconnect.
                    StopReconnectTimer();
                    m_SendChannel.SendHandshake();
                    break;
                case SendChannelStatus.ConnectionFailed:
                    SetStatus(GatewayStatus.SendChannelConnectionFailed);
                    m_SendChannel.Terminate();
                    SetupReconnectTimer();
                    break;
                case SendChannelStatus.SendingHandshake:
                    SetStatus(GatewayStatus.SendingHandshake);
                    break;
                case SendChannelStatus.HandshakeSent:
                    SetStatus(GatewayStatus.AwaitingHandshakeResponse);
                    // The reconnect timer also acts as a handshake timeout. Unless
                    // HandshakeResponseReceived stops it first, RetryConnectionCallback tears the
                    // connection down and connects again.
                    SetupReconnectTimer();
                    break;
                // A lost send connection tears down both channels and the queues and marks the
                // gateway Faulted. No reconnect is scheduled here.
                case SendChannelStatus.ConnectionLost:
                    SetStatus(GatewayStatus.SendChannelConnectionLost);
                    m_SendChannel.Terminate();
                    m_ReceiveChannel.StopListening();
                    DetachFromMessageQueues();
                    SetCcsukGatewayStatus(CcsukGatewayStatus.Faulted);
                    break;
                case SendChannelStatus.LoggingOn:
                    SetStatus(GatewayStatus.LoggingOn);
                    break;
                case SendChannelStatus.LoggedOn:
                    SetStatus(GatewayStatus.LoggedOn);
                    // The queues open only after logon, so outbound messages are not pulled before
                    // the host has accepted the session.
                    InitialiseMessageQueues();
                    m_ReceiveChannel.StartReceivingMessages();
                    break;
                case SendChannelStatus.LogOnFailed:
                    SetStatus(GatewayStatus.LogOnFailed);
                    m_SendChannel.Terminate();
                    m_ReceiveChannel.StopListening();
                    SetCcsukGatewayStatus(CcsukGatewayStatus.CannotRun);
                    break;
                case SendChannelStatus.LoggingOff:
                    SetStatus(GatewayStatus.LoggingOff);
                    break;
                case SendChannelStatus.LoggedOff:
                    SetStatus(GatewayStatus.LoggedOff);
                    m_ReceiveChannel.StopListening();
                    m_SendChannel.Terminate();
                    break;
                default:
                    Logger.Debug("Unknown SendStatus");
                    break;
            }
        }

        /// <summary>
        /// Nulling the field lets SetupReconnectTimer and later callers tell that no timer is
        /// pending.
        /// </summary>
        private void StopReconnectTimer()
        {
            if (m_ReconnectTimer != null)
            {
                m_ReconnectTimer.Dispose();
                m_ReconnectTimer = null;
            }
        }



        /// <summary>
        /// Stopping the old timer first leaves at most one pending. Because the callback stops the
        /// timer on its first run, it acts as a one-shot despite its period.
        /// </summary>
        private void SetupReconnectTimer()
        {
            int interval = CcsukGatewayController.GetReconnectInterval();
            
            var span = new TimeSpan(0, 0, 0, interval);

            StopReconnectTimer();
            this.m_ReconnectTimer = new Timer(new TimerCallback(this.RetryConnectionCallback), null, span, span);
        }

        /// <summary>
        /// Enforces a 60-second minimum: a setting of 20 gives 60, and 120 stays 120.
        /// </summary>
        private static int GetReconnectInterval()
        {
            if (Properties.Settings.Default.ReconnectTimeout < 60)
            {
                return 60;
            }
            return Properties.Settings.Default.ReconnectTimeout;
        }

        /// <summary>
        /// Exceptions from Terminate are ignored, so Connect is still attempted. The new
        /// connection's status events restart the handshake chain.
        /// </summary>
        private void RetryConnectionCallback(object state)
        {
            Logger.Info("Attempting to reconnect...");
            StopReconnectTimer();
            try
            {
                m_SendChannel.Terminate();
            }
            catch (Exception)
            {
            }
            
            m_SendChannel.Connect();
        }
  
        /// <summary>
        /// Maps receive channel states onto gateway statuses and drives the steps that depend on
        /// the listener.
        /// </summary>
        private void ReceiveChannelStatusChange(object sender, ChannelEventArgs<ReceiveChannelStatus> e)
        {
            switch (e.Args)
            {
                case ReceiveChannelStatus.ListenerStarting:
                    SetStatus(GatewayStatus.ReceiveChannelStarting);
                    break;
                case ReceiveChannelStatus.ListenerStarted:
                    SetStatus(GatewayStatus.ReceiveChannelStarted);
                    // The send connection opens only once the listener is up, so the handshake
                    // response has somewhere to arrive.
                    m_SendChannel.Connect();
                    break;
                case ReceiveChannelStatus.HandshakeResponseReceived:
                    SetStatus(GatewayStatus.HandshakeResponseReceived);
                    // Receiving the handshake response cancels the handshake timeout set at
                    // HandshakeSent.
                    StopReconnectTimer();
                    m_SendChannel.SendLogonRequest();
                    break;
                case ReceiveChannelStatus.StartingReceive:
                    SetStatus(GatewayStatus.WaitingForData);
                    break;
                case ReceiveChannelStatus.ListenerStopping:
                    SetStatus(GatewayStatus.ReceiveChannelStopping);
                    break;
                case ReceiveChannelStatus.ListenerStopped:
                    // NotRunning is set only here. CcsukGateway relies on it to schedule its
                    // retry.
                    SetStatus(GatewayStatus.NotRunning);
                    break;
                case ReceiveChannelStatus.ConnectionLost:
                    SetStatus(GatewayStatus.ReceiveChannelConnectionLost);
                    m_ReceiveChannel.StopListening();
                    m_SendChannel.Terminate();
                    DetachFromMessageQueues();
                    SetCcsukGatewayStatus(CcsukGatewayStatus.Faulted);
                    break;
                default:
                    Logger.Debug("Unknown SendStatus");
                    break;
            }
        }

        /// <summary>
        /// Only starts the listener; every later step follows from channel status events.
        /// </summary>
        public void LogOn()
        {
            m_ReceiveChannel.StartListening();
        }

        public bool SendMessage(string cargoMessage)
        {
            Logger.DebugFormat("Sending {0} to ccsuk", cargoMessage);
            return m_SendChannel.SendCargoMessage(cargoMessage);
        }

        /// <summary>
        /// The queue message is marked processed only after a successful send, so a failed send
        /// leaves it unacknowledged. Empty content is logged and not acknowledged.
        /// </summary>
        private void MessageArrivedToSendToCcsuk(object sender, MessageArrivedEventArgs<string> e)
        {
            string cargoMessage = e.ArrivedContent;
            if (!string.IsNullOrEmpty(cargoMessage))
            {
                if (m_SendChannel.SendCargoMessage(cargoMessage))
                {
                    m_OutboundMessageQueue.MessageProcessed();
                }
            }
            else
            {
                Logger.WarnFormat("Received an empty message from the {0} message queue",
                    m_OutboundMessageQueue.Path);
            }
        }

        /// <summary>
        /// While WaitingForData, a logoff request is sent and the later LoggedOff event stops the
        /// channels. In other active states both channels are stopped at once. In logging-off,
        /// logged-off, stopping or NotRunning states nothing is done.
        /// </summary>
        public void LogOff()
        {
            if (Status == GatewayStatus.WaitingForData)
            {
                m_SendChannel.SendLogoffRequest();
                return;
            }

            if (Status != GatewayStatus.LoggingOff &&
                Status != GatewayStatus.LoggedOff &&
                Status != GatewayStatus.ReceiveChannelStopping &&
                Status != GatewayStatus.NotRunning)
            {
                m_SendChannel.Terminate();
                m_ReceiveChannel.StopListening();
            }
        }

        private void ReceiveChannelMessageReceived(object sender, CargoMessage e)
        {
            Logger.Debug("Message received");
            OnCargoMessageReceived(e.Message);
        }

        /// <summary>
        /// Status is updated before the event is raised, so subscribers that read Status see the
        /// new value.
        /// </summary>
        private void SetStatus(GatewayStatus gatewayStatus)
        {
            Status = gatewayStatus;
            OnStatusChanged(gatewayStatus);
        }

        /// <summary>
        /// Goes through the property, so a queue detached after a connection loss is recreated on
        /// the next message. ReceiveTime uses local time.
        /// </summary>
        protected virtual void OnCargoMessageReceived(string message)
        {
            if (InboundMessageQueue == null)
            {
                Logger.Info(info => info.Message("Inbound queue (CCSUK --> Sequoia) is null"));
                SetCcsukGatewayStatus(CcsukGatewayStatus.Faulted);
                return;
            }


            InboundMessageQueue.Send(new CargoMessage()
            {
                Message = message,
                Gateway = "CCSUK",
                ReceiveTime = DateTime.Now
            });
        }

        protected virtual void OnStatusChanged(GatewayStatus status)
        {
            Logger.InfoFormat("CcsukGateway: {0}", status);
            if (StatusChanged != null)
            {
                StatusChanged(this, new GatewayStatusChangedEventArgs(status));
            }
        }

        public void SendPoll()
        {
            m_SendChannel.SendPollMessage();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the reconnect timer and detaches the queues before Stop, which runs LogOff using
        /// the current Status.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (disposing)
            {
                StopReconnectTimer();
                DetachFromMessageQueues();
                Stop();
            }

            m_Disposed = true;
        }

        /// <summary>
        /// Each queue is disposed in its own try block, so a failure on the inbound queue does not
        /// prevent the outbound one. The finally blocks null the fields even after a failure. The
        /// outbound handler is removed before disposal.
        /// </summary>
        private void DetachFromMessageQueues()
        {
            // Now blow away the queue

            try
            {
                if (m_InboundMessageQueue != null)
                {
                    Logger.Info(info => info.Message("Disconnecting from the Inbound queue (CCSUK --> Sequoia)"));
                    m_InboundMessageQueue.Dispose();
                    m_InboundMessageQueue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(info => info.Message("Could not dispose Inbound Message Queue").Exception(ex));
            }
            finally
            {
                if (m_InboundMessageQueue != null)
                {
                    m_InboundMessageQueue = null;
                }
            }


            try
            {
                if (m_OutboundMessageQueue != null)
                {
                    Logger.Info(info => info.Message("Disconnecting from the Outbound queue (Sequoia --> CCSUK)"));
                    m_OutboundMessageQueue.MessageArrived -= MessageArrivedToSendToCcsuk;
                    m_OutboundMessageQueue.Dispose();
                    m_OutboundMessageQueue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(info => info.Message("Could not dispose Outbound Message Queue").Exception(ex));
            }
            finally
            {
                if (m_OutboundMessageQueue != null)
                {
                    m_OutboundMessageQueue = null;
                }
            }
        }

        /// <summary>
        /// Two Faulted reports in a row raise the event only once.
        /// </summary>
        private void SetCcsukGatewayStatus(CcsukGatewayStatus status)
        {
            if (m_CcsukGatewayStatus == status)
            {
                return;
            }

            m_CcsukGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));

            if (CcsukGatewayStatusChanged != null)
            {
                CcsukGatewayStatusChanged(this, status);
            }
        }
    }



}
