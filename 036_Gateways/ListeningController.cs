// Written for the build: the queue listener NctsGatewayController starts (no file of the first commit holds it for NCTS;
// the MCP gateway's SynchronousCommunication in 040 is the same job): it listens on the orchestration engine's outbound
// queue and hands each message to a TransmitProcess, which sends it to NCTS.
namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
    using CYRETIX.Sequoia.Gateways.Ncts.NctsWeb;

    /// <summary>
    /// Bridges the orchestration engine's outbound queue to the web service. Start subscribes to
    /// arriving messages, each arrival is handed to a new TransmitProcess, and status changes from
    /// that process are forwarded through StatusChanged.
    /// </summary>
    public class ListeningController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ListeningController));

        public ListeningController(NctsGatewaySettings configuration)
        {
            GatewayConfiguration = configuration;
        }

        public event Action<Common.Constants.NctsGatewayStatus> StatusChanged;

        protected NctsGatewaySettings GatewayConfiguration { get; private set; }

        protected nctsPortClient WebService { get; private set; }

        protected MessageQueueWrapper<CargoMessage> ReceiveFromOrchestrationEngineQueue { get; private set; }

        public void Start()
        {
            Logger.Info("Starting up queue listener...");

            WebService = new nctsPortClient();
            // The listening queue is built from the configured queue name. If it comes back
            // faulted, the controller reports ReceiveQueueFaulted, drops the queue and returns
            // without subscribing, so no messages are handled until Start runs again.
            ReceiveFromOrchestrationEngineQueue = MessageQueueWrapper<CargoMessage>.CreateListeningQueue(GatewayConfiguration.OrchestrationEngineQueueName);
            if (ReceiveFromOrchestrationEngineQueue.Status == MessageQueueStatusEnum.Faulted)
            {
                SetStatus(Common.Constants.NctsGatewayStatus.ReceiveQueueFaulted);
                Logger.Error("The queue from which messages are received from an external process is in a faulted state.");
                ReceiveFromOrchestrationEngineQueue = null;
                return;
            }

            ReceiveFromOrchestrationEngineQueue.MessageArrived += MessageArrivedToSend;
            Logger.Info("Queue listener ready.");
        }

        public void Stop()
        {
            Logger.Info("Stopping queue listener...");
            // The null check lets Stop run after a failed Start, or twice in a row, without error.
            // The web service client is kept.
            if (ReceiveFromOrchestrationEngineQueue != null)
            {
                ReceiveFromOrchestrationEngineQueue.MessageArrived -= MessageArrivedToSend;
                ReceiveFromOrchestrationEngineQueue = null;
            }

            Logger.Info("Queue listener stopped.");
        }

        private void MessageArrivedToSend(object sender, MessageArrivedEventArgs<CargoMessage> e)
        {
            // Every message gets its own TransmitProcess, but all of them share the one web
            // service client and queue created in Start. A process's status events are forwarded
            // only while its ProcessMessage runs.
            var transmitProcess = new TransmitProcess(GatewayConfiguration, WebService, ReceiveFromOrchestrationEngineQueue);
            transmitProcess.StatusChanged += SetStatus;
            transmitProcess.ProcessMessage(e.ArrivedContent);
            transmitProcess.StatusChanged -= SetStatus;
        }

        private void SetStatus(Common.Constants.NctsGatewayStatus status)
        {
            // With no subscribers, a status change is dropped.
            if (StatusChanged != null)
            {
                StatusChanged(status);
            }
        }
    }
}
