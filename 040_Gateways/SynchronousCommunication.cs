/*
 * Listens on the configured orchestration-engine queue and hands each arriving cargo message to a
 * new ProcessSynchronousMessage, which sends it to the EDI web service and posts the reply. Start
 * must run before messages are handled: it creates the shared web service client and subscribes to
 * the queue, and on failure clears both. Status changes raised by a processor are forwarded into
 * this class's own Status and StatusChanged event while that message is processed, and Stop
 * unsubscribes and drops the queue.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp
{
    using System;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.Constants;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;

    using ChiefEdiWebService;

    internal class SynchronousCommunication
    {
        #region Private Properties
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(SynchronousCommunication));

        protected McpGatewaySettings Configuration { get; private set; }

        internal ChiefEDI WebService { get; private set; }

        public McpGatewayStatus Status { get; private set; }

        // This is the queue we pick messages up from the OEM.
        internal MessageQueueWrapper<CargoMessage> ReceiveFromOrchestrationEngineQueue { get; private set; }

        #endregion

        #region Constructors
        public SynchronousCommunication(McpGatewaySettings configuration)
        {
            Configuration = configuration;
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            Logger.Info("Starting up synchronous message service...");

            // we need to initialise a new web service each time - for some reason it doesn't like being
            // reused.
            WebService = new ChiefEDI { AllowAutoRedirect = false };

            if (InitialiseMessageQueues())
            {
                Logger.Info("Synchronous message service ready.");
            }
            else
            {
                Logger.Error("Unable to start Synchronous message service");
                // Both are cleared on failure so no half-initialised queue or client is left
                // behind.
                ReceiveFromOrchestrationEngineQueue = null;
                WebService = null;
            }
        }

        public void Stop()
        {
            Logger.Info("Stopping synchronous message service...");

            try
            {
                if (ReceiveFromOrchestrationEngineQueue != null)
                {
                    // Unsubscribing first stops further messages from reaching
                    // MessageArrivedToSend; WebService is left as it is.
                    ReceiveFromOrchestrationEngineQueue.MessageArrived -= this.MessageArrivedToSend;
                    ReceiveFromOrchestrationEngineQueue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }

            Logger.Info("Synchronous message service stopped.");
        }

        private bool InitialiseMessageQueues()
        {
            ReceiveFromOrchestrationEngineQueue = CreateListeningQueue();
            // A faulted listening queue stops start-up before the handler is attached, so no
            // messages are processed.
            if (ReceiveFromOrchestrationEngineQueue.Status.Equals(MessageQueueStatusEnum.ErrorFaulted))
            {
                this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.SendingResponseGetListeningQueueErrorFaulted, "The queue from which messages are received from an external process is in a faulted state.");

                return false;
            }

            // Now start listening for messages on the SendingQueue - so we can process them
            // as they come in.
            ReceiveFromOrchestrationEngineQueue.MessageArrived += this.MessageArrivedToSend;
            return true;
        }

        internal MessageQueueWrapper<CargoMessage> CreateListeningQueue()
        {
            // only a listening queue.
            return MessageQueueWrapper<CargoMessage>.CreateListeningQueue(Configuration.OrchestrationEngineQueueName);
        }

        /// <summary>
        /// Runs once per arrival with a new processor that shares this class's web service client
        /// and listening queue; the processor's boolean result is not used, and its status events
        /// are forwarded only while it runs.
        /// </summary>
        private void MessageArrivedToSend(object sender, MessageArrivedEventArgs<CargoMessage> e)
        {
            // Create message processor that handles all exceptions internally.
            var messageProcessor = new ProcessSynchronousMessage(Configuration, this.WebService, ReceiveFromOrchestrationEngineQueue);

            messageProcessor.StatusChanged += this.OnMessageProcessorStatusChanged;
            messageProcessor.ProcessMessage(e.ArrivedContent);
                        
            messageProcessor.StatusChanged -= this.OnMessageProcessorStatusChanged;
        }

        #endregion
               
        #region Event Handlers

        private void OnMessageProcessorStatusChanged(McpGatewayStatus status)
        {
            this.SetStatus(status);
        }
        #endregion

        #region Events And Handlers

        public event Action<McpGatewayStatus> StatusChanged;

        private void SetStatusAndWriteErrorTraceInformation(McpGatewayStatus statusToSet, string traceInformation)
        {
            this.SetStatus(statusToSet);

            Logger.Error(traceInformation);
        }

        private void SetStatus(McpGatewayStatus statusToSet)
        {
            this.Status = statusToSet;

            if (this.StatusChanged != null)
            {
                this.StatusChanged(statusToSet);
            }
        }

        #endregion
    }
}
