/*
 * Listens on the orchestration engine's queue and sends each arriving cargo message to Drabenix.
 * Start opens the listening queue named in the gateway settings and subscribes
 * MessageArrivedToSend only if that queue is not faulted. Stop unsubscribes the handler and drops
 * the queue reference. For each message a fresh ProcessSynchronousMessage is created over the same
 * queue, and its status changes are forwarded, so this listener's Status and StatusChanged mirror
 * the latest step of the message being processed.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Drabenix.Common;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
using Constants = CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Drabenix queue listener
    /// </summary>
    public class QueueListener : IQueueListener
    {
        #region Fields
        /// <summary>
        /// Logger keyed to the declaring type, found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Status changed
        /// </summary>
        public event Action<Constants.DrabenixGatewayStatus> StatusChanged;

        #endregion
        #region Properties

        protected IGatewaySettings GatewayConfiguration { get; private set; }

        /// <summary>
        /// Holds either a listener-level fault or the last status forwarded from a message
        /// processor.
        /// </summary>
        public Constants.DrabenixGatewayStatus Status { get; private set; }

        /// <summary>
        /// Null before Start, after a failed Start and after Stop; Stop checks for null before
        /// unsubscribing.
        /// </summary>
        internal MessageQueueWrapper<CargoMessage> ReceiveFromOrchestrationEngineQueue { get; private set; }
        #endregion
        #region Constructor

        public QueueListener(IGatewaySettings gatewaySettings)
        {
            GatewayConfiguration = gatewaySettings;
        }

        #endregion
        #region Methods - Public

        /// <summary>
        /// Called by superclass when the service is to start.
        /// </summary>
        public void Start()
        {
            Logger.Info("Starting up synchronous message service...");

            if (InitialiseMessageQueues())
            {
                Logger.Info("Synchronous message service ready.");
            }
            else
            {
                Logger.Error("Unable to start Synchronous message service");
                // Drops the faulted queue so that Stop has nothing to unsubscribe; no handler was
                // attached on this path.
                ReceiveFromOrchestrationEngineQueue = null;
            }
        }
        /// <summary>
        /// Called by superclass when the service is to stop.
        /// </summary>
        public void Stop()
        {
            Logger.Info("Stopping synchronous message service...");

            // Don't hang on closing message queues
            try
            {
                if (ReceiveFromOrchestrationEngineQueue != null)
                {
                    // Once the handler is removed, messages arriving on this queue no longer reach
                    // MessageArrivedToSend.
                    ReceiveFromOrchestrationEngineQueue.MessageArrived -= MessageArrivedToSend;

                    ReceiveFromOrchestrationEngineQueue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }

            Logger.Info("Synchronous message service stopped.");
        }
        #endregion

        #region Methods - Private - Message - Queue Initialisation

        /// <summary>
        /// When the new queue reports Faulted, records ListeningQueueInFaultedState and returns
        /// false without subscribing.
        /// </summary>
        private bool InitialiseMessageQueues()
        {
            ReceiveFromOrchestrationEngineQueue = CreateListeningQueue();

            if (ReceiveFromOrchestrationEngineQueue.Status.Equals(MessageQueueStatusEnum.Faulted))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ListeningQueueInFaultedState,
                    "The queue from which messages are received from an external process is in a faulted state.");
                return false;
            }

            // The handler is attached only after the fault check, so a faulted queue never
            // delivers to it.
            ReceiveFromOrchestrationEngineQueue.MessageArrived += MessageArrivedToSend;

            return true;
        }

        internal MessageQueueWrapper<CargoMessage> CreateListeningQueue()
        {
            return MessageQueueWrapper<CargoMessage>.CreateListeningQueue(GatewayConfiguration.OrchestrationEngineQueueName);
        }

        #endregion

        #region Methods - Private - Queue Handling

        /// <summary>
        /// Builds a new processor per message, so no FTP client or status is carried between
        /// messages. The status handler is detached after ProcessMessage returns, so the processor
        /// keeps no reference to this listener. The boolean result of ProcessMessage is not used
        /// here.
        /// </summary>
        private void MessageArrivedToSend(object sender, MessageArrivedEventArgs<CargoMessage> e)
        {
            var processSynchronousMessage = new ProcessSynchronousMessage(GatewayConfiguration, ReceiveFromOrchestrationEngineQueue);
            processSynchronousMessage.StatusChanged += OnMessageProcessorStatusChanged;

            processSynchronousMessage.ProcessMessage(e.ArrivedContent);

            processSynchronousMessage.StatusChanged -= OnMessageProcessorStatusChanged;
        }

        /// <summary>
        /// Copies the processor's status into this listener and re-raises it.
        /// </summary>
        private void OnMessageProcessorStatusChanged(Constants.DrabenixGatewayStatus status)
        {
            SetStatus(status);
        }

        private void SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus statusToSet, string traceInformation)
        {
            SetStatus(statusToSet);

            Logger.Error(traceInformation);
        }

        /// <summary>
        /// Status is updated before subscribers are notified, so a handler that reads Status sees
        /// the new value.
        /// </summary>
        private void SetStatus(Constants.DrabenixGatewayStatus statusToSet)
        {
            Status = statusToSet;
            if (StatusChanged != null)
            {
                StatusChanged(statusToSet);
            }
        }

        #endregion
    }
}
