using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.Msmq;
using CYRETIX.Sequoia.EP.Common.EventArgs;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Msmq;

namespace CYRETIX.Sequoia.EP.StandardEventReaders.Msmq
{
	/// <summary>
	/// Uses an msmq reader to read a queue and generates on the InputReceived event
	/// </summary>
	/// <typeparam name="TMessageType">The type of message</typeparam>
	public class MsmqReader<TMessageType> : IInputReader where TMessageType : class
	{
		#region Fields

		private MsmqReaderCfg m_Configuration;
		private MessageQueueWrapper<TMessageType> m_QueueToRead;
		private IMsmqReaderBehaviour m_Behaviour;
		private readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Properties

		/// <summary>
		/// Gets the supported behaviours
		/// </summary>
		/// <value>
		/// The supported behaviours.
		/// </value>
		public IList<IInputReaderBehaviour> Behaviours { get; private set; }

		/// <inheritdoc />
		public string Identifier
		{
			get { return @"reader:\\msmq"; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the reader
		/// </summary>
		public MsmqReader()
		{
			Behaviours = new List<IInputReaderBehaviour>();
		}

		#endregion

		#region IInputReader implementation

		/// <summary>
		/// The InputReceived
		/// </summary>
		public event Action<object> InputReceived;

		/// <summary>
		/// The Configure method
		/// </summary>
		/// <param name="readerConfiguration">
		/// The processorConfiguration
		/// </param>
		public void Configure(string readerConfiguration)
		{
			m_Configuration = Utilities.DeserializeFromXml<MsmqReaderCfg>(readerConfiguration);
		}

		/// <summary>
		/// Start the instance
		/// </summary>
		public void Start()
		{
			if (m_Configuration == null)
			{
				m_Logger.Warn("No configuration set for MSMQ - ignoring output reader");
				return;
			}

			var behaviours = Behaviours.OfType<IMsmqReaderBehaviour>().ToList();

			// Only one behaviour is supported at this time - look for the first supported one
			m_Behaviour = behaviours.FirstOrDefault(e => e.CanGenerateInput);


			if (m_Behaviour == null || !m_Behaviour.CanGenerateInput || m_QueueToRead != null)
			{
				m_Behaviour = new DefaultMsmqReaderBehaviour();
			}

			// Set/open the queue
			m_QueueToRead = new MessageQueueWrapperProvider<TMessageType>().CreateListeningQueue(m_Configuration.QueueName);

			// Add the event handlers
			m_QueueToRead.MessageArrived += OnMessageArrived;
			m_QueueToRead.StatusChanged += OnStatusChanged;

		}

		/// <summary>
		/// Stop the instance
		/// </summary>
		public void Stop()
		{
			if (m_QueueToRead == null)
			{
				return;
			}

			m_QueueToRead.MessageArrived -= OnMessageArrived;
			m_QueueToRead.StatusChanged -= OnStatusChanged;
			m_QueueToRead = null;
		}

		#endregion

		#region Within instance

		/// <summary>
		/// Handle event raised wrt new item ON the queue
		/// </summary>
		/// <param name="handler">The message queue handler</param>
		/// <param name="evtArgs">The message received</param>
		private void OnMessageArrived(object handler, MessageArrivedEventArgs<TMessageType> evtArgs)
		{
			try
			{
				var processorInput = m_Behaviour.GenerateProcessorInput(evtArgs.ArrivedContent);
				if (processorInput == null)
				{
					m_Logger.Debug("Input processor generator returned null - ignoring message...");
					return;
				}

				var args = new ObjectCancelEventArgs
				{
					Cancel = false,
					Payload = processorInput
				};

				RaiseInputReceived(args);

				if (args.Cancel)
				{
					m_Logger.Debug("Processor cancelled; some sort of error must have occured");
					HandleProcessingErrors(processorInput);
				}
			}
			finally
			{
				// Delete the processed message
				m_QueueToRead.MessageProcessed();
			}
		}


		/// <summary>
		/// Handle queue status change
		/// </summary>
		/// <param name="handler">The message queue handler</param>
		/// <param name="evtArgs">The message queue status that has changed</param>
		private void OnStatusChanged(object handler, MessageQueueStatusChangedEventArgs evtArgs)
		{
			switch (evtArgs.NewStatus)
			{
				case MessageQueueStatusEnum.Faulted:
					m_Logger.Debug(string.Format("Msmq reader queue {0} is in a faulted state", m_Configuration.QueueName));
					Stop();
					break;

				case MessageQueueStatusEnum.Disconnected:
					m_Logger.Debug(string.Format("Msmq reader queue {0} is in a disconnected state", m_Configuration.QueueName));
					Stop();
					Start();
					break;

				case MessageQueueStatusEnum.Listening:
					m_Logger.Debug(string.Format("Msmq reader queue {0} is in a listening state", m_Configuration.QueueName));
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Handles the processing errors.
		/// </summary>
		/// <param name="inputMsg">The input msg.</param>
		private void HandleProcessingErrors(object inputMsg)
		{
			if (m_Behaviour != null)
			{
				m_Behaviour.HandleProcessingErrors(inputMsg);
			}
		}

		/// <summary>
		/// Raises the input received.
		/// </summary>
		/// <param name="input">The input.</param>
		private void RaiseInputReceived(object input)
		{
			if (InputReceived != null)
			{
				m_Logger.Debug("Raising 'InputReceived' event");
				InputReceived(input);
			}
		}

		#endregion
	}
}
