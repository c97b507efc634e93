/*
 * Listens on the orchestration engine queue and hands each arriving cargo message to a new
 * ProcessSynchronousMessage. That processor sends the message to CNS through the one web service
 * instance this object holds for all messages. Start must run before any message is handled: it
 * creates the web service and subscribes to the queue, and it undoes both if the queue is faulted.
 * Status mirrors the latest status raised by queue setup or by the current message processor, and
 * each change is raised again through StatusChanged.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Cns.ChiefEdiWebService;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Cns
{
	internal class SynchronousCommunication
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(SynchronousCommunication));

		public event Action<CnsGatewayStatus> StatusChanged;

		protected CnsGatewaySettings Configuration { get; private set; }
		internal ChiefEDIPortQSService1 WebService { get; private set; }

		public CnsGatewayStatus Status { get; private set; }

		internal MessageQueueWrapper<CargoMessage> ReceiveFromOrchestrationEngineQueue { get; private set; }

		public SynchronousCommunication(CnsGatewaySettings configuration)
		{
			Configuration = configuration;
		}

		/// <summary>
		///  Starts the requesting of new messages for each badge.
		/// </summary>
		public void Start()
		{
			Logger.Info("Starting up synchronous message service...");
			// Stop leaves the instance in place, so Start after Stop reuses it.
			if (WebService == null)
			{
				WebService = new ChiefEDIPortQSService1();
			}

			if (InitialiseMessageQueues())
			{
				Logger.Info("Synchronous message service ready.");
				return;
			}

			Logger.Warn("Unable to start Synchronous message service");
			// Both are cleared after a failed start, so no half-initialised queue or service is
			// left behind.
			ReceiveFromOrchestrationEngineQueue = null;
			WebService = null;
			
		}

		/// <summary>
		///  Stops the requesting of new messages for each badge.
		/// </summary>
		public void Stop()
		{
			Logger.Info("Stopping synchronous message service...");
			try
			{
				if (ReceiveFromOrchestrationEngineQueue != null)
				{
					// Unsubscribing stops new messages from reaching MessageArrivedToSend; the
					// queue reference is dropped, but no close call is made on it.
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

		private bool InitialiseMessageQueues()
		{
			ReceiveFromOrchestrationEngineQueue = CreateListeningQueue();

			if (ReceiveFromOrchestrationEngineQueue.Status.Equals(MessageQueueStatusEnum.QueueFaulted))
			{
				SetStatus(CnsGatewayStatus.IncommingMessagesQueueFaulted);
				Logger.Error("The queue from which messages are received from an external process is in a faulted state.");
				return false;
			}

			ReceiveFromOrchestrationEngineQueue.MessageArrived += MessageArrivedToSend;
			
			return true;
		}

		internal MessageQueueWrapper<CargoMessage> CreateListeningQueue()
		{
			return MessageQueueWrapper<CargoMessage>.CreateListeningQueue(Configuration.OrchestrationEngineQueueName);
		}

		private void MessageArrivedToSend(object sender, MessageArrivedEventArgs<CargoMessage> e)
		{
			var messageProcessor = new ProcessSynchronousMessage(Configuration, WebService, ReceiveFromOrchestrationEngineQueue);
			// The processor's status events are relayed only while this one message is handled and
			// are detached afterwards.
			messageProcessor.StatusChanged += OnMessageProcessorStatusChanged;
			// The boolean result is not used; outcomes are seen only through Status and
			// StatusChanged.
			messageProcessor.ProcessMessage(e.ArrivedContent);
			messageProcessor.StatusChanged -= OnMessageProcessorStatusChanged;
		}

		private void OnMessageProcessorStatusChanged(CnsGatewayStatus status)
		{
			SetStatus(status);
		}

		private void SetStatus(CnsGatewayStatus statusToSet)
		{
			Status = statusToSet;
			if (StatusChanged != null)
			{
				StatusChanged(statusToSet);
			}
		}
	}
}
