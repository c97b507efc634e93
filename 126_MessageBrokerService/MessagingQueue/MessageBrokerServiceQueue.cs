using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.MessageBroker.Configuration;

namespace CYRETIX.Sequoia.MessageBroker.MessagingQueue
{
	/// <summary>
	/// Message Broker Service Queue.
	/// </summary>
	public class MessageBrokerServiceQueue : IMessageBrokerServiceQueue
	{
		/// <summary>
		/// The logger.
		/// </summary>
		private static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The _data provider.
		/// </summary>
		private readonly IMessageBrokerServiceQueueDataProvider m_DataProvider;

		/// <summary>
		/// The _json serializer.
		/// </summary>
		private readonly IJsonSerializer m_JsonSerializer;

		/// <summary>
		/// Initializes a new instance of the <see cref="MessageBrokerServiceQueue"/> class.
		/// </summary>
		/// <param name="dataProvider">The data provider.</param>
		/// <param name="jsonSerializer">The json serializer.</param>
		public MessageBrokerServiceQueue(IMessageBrokerServiceQueueDataProvider dataProvider, IJsonSerializer jsonSerializer)
		{
			m_DataProvider = dataProvider;
			m_JsonSerializer = jsonSerializer;
		}

		/// <summary>
		/// Enqueues the fsn message detail
		/// </summary>
		/// <param name="fsnMessageDetail">the IFsnMessageDetail</param>
		public void EnqueueFsn(IFsnMessageDetail fsnMessageDetail)
		{
			var data = new FsnMessageBrokerServiceQueueDataProviderData
			{
				NaturalKey = fsnMessageDetail.NaturalKey,
				RawMessage = fsnMessageDetail.RawMessage,
				QueuedOn = fsnMessageDetail.QueuedOn
			};

			Logger.Debug(x => x.Message("Adding message with key {0} to the queue", data.NaturalKey));

			m_DataProvider.InsertFsnRecord(data);
		}

		/// <summary>
		/// Deques the message fsn message
		/// </summary>
		/// <param name="naturalKey">the natural key of the message to be deleted</param>
		public void DequeueFsn(string naturalKey)
		{
			Logger.Debug(x => x.Message("Calling data provider to delete message with key [{0}]", naturalKey));

			m_DataProvider.DeleteFsnRecord(naturalKey);
		}

		/// <summary>
		/// Peeks all fsn message
		/// </summary>
		/// <returns>collection of messages</returns>
		public IList<IFsnMessageDetail> PeekAllFsn()
		{
			IList<IFsnMessageDetail> messages = new List<IFsnMessageDetail>();

			Logger.Debug(x => x.Message("Calling data provider to fetch fsn messages from the queue"));

			foreach (var messageBrokerServiceQueueDataProviderData in m_DataProvider.GetFsnRecords())
			{
				IFsnMessageDetail messageDetail = new FsnMessageDetail(messageBrokerServiceQueueDataProviderData.NaturalKey, messageBrokerServiceQueueDataProviderData.RawMessage,
					messageBrokerServiceQueueDataProviderData.QueuedOn);

				messages.Add(messageDetail);
			}

			return messages;
		}

        /// <summary>
        /// Enqueues the message.
        /// </summary>
        /// <param name="cargoMessage">The cargo message.</param>
        public void Enqueue(ICargoMessageDetail cargoMessage)
		{
            var data = new MessageBrokerServiceQueueDataProviderData
                           {
                               CargoMessage = SerializeCargomessage(cargoMessage.CargoMessage),
                               GroupIdentifier = cargoMessage.CargoMessage.MessageGroupIdentifier,
                               QueuedOn = cargoMessage.QueuedDateTime,
                               ForwardedForProcessing = cargoMessage.ForwardedForProcessing
                           };

			Logger.Debug(x => x.Message("Adding message with iD {0} to the queue", data.GroupIdentifier));

            m_DataProvider.Insert(data);
		}

        /// <summary>
        /// Dequeues the specified group identifier.
        /// </summary>
        /// <param name="groupIdentifier">The group identifier.</param>
        /// <returns>An <see cref="CargoMessage"/>.</returns>
        public ICargoMessageDetail Dequeue(string groupIdentifier)
		{
			using (ITransaction transaction = new TransactionFactory().GetTransaction(TransactionType.OneShot))
			{
				Logger.Debug(x => x.Message("Looking for existing message with iD {0} in the queue", groupIdentifier));

				IMessageBrokerServiceQueueDataProviderData data = m_DataProvider.GetNext(groupIdentifier);

				if (data != null)
				{
					// Transaction will not roll back
					Logger.Debug(x => x.Message("Found message - this will be deleted...", groupIdentifier));

					m_DataProvider.DeleteOldest(groupIdentifier);

					transaction.Complete();

					Logger.Debug("Deleted...");

					return new CargoMessageDetail(DeserializeCargomessage(data.CargoMessage), data.QueuedOn,data.ForwardedForProcessing);
				}

				Logger.Debug(x => x.Message("Not found, nothing further to process for this group identifier", groupIdentifier));

				transaction.Complete();
			}

			return null;
		}

        /// <summary>
        /// Peeks the specified group identifier.
        /// </summary>
        /// <param name="groupIdentifier">The group identifier.</param>
        /// <returns>An <see cref="CargoMessage"/>.</returns>
        public ICargoMessageDetail Peek(string groupIdentifier)
		{
			Logger.Debug(x => x.Message("Looking for existing message with iD {0} in the queue", groupIdentifier));

			IMessageBrokerServiceQueueDataProviderData data = m_DataProvider.GetNext(groupIdentifier);

			if (data == null)
			{
				Logger.Debug("No message found.");

				return null;
			}

			// Return the message detail
			Logger.Debug("Message found.");

            return new CargoMessageDetail(DeserializeCargomessage(data.CargoMessage), data.QueuedOn, data.ForwardedForProcessing);
		}

        /// <summary>
        /// Peeks all.
        /// </summary>
        /// <returns>A <see cref="IDictionary{T,T}"/>.</returns>
        public Dictionary<string, ICargoMessageDetail> PeekAll()
		{
            var messageDetailDictionary = new Dictionary<string, ICargoMessageDetail>();

			Logger.Debug("Looking for all un-processed messages");

		    var messageDictionary = m_DataProvider.PeekAll();

            foreach (var keyValuePair in messageDictionary)
			{
                // Get broker queue data
                CargoMessage cargoMessage = DeserializeCargomessage(keyValuePair.Value.Item1);

                if (cargoMessage != null)
                {
                    // Get message detail
                    messageDetailDictionary.Add(keyValuePair.Key, new CargoMessageDetail(cargoMessage, keyValuePair.Value.Item2,keyValuePair.Value.Item3));
                }
			}

			Logger.Debug(x=>x.Message("Found {0} un-processed messages", messageDictionary.Count));

			return messageDetailDictionary;
		}

        /// <summary>
        /// Sets the cargo message to processed.
        /// </summary>
        /// <param name="cargoMessageDetail">The message detail.</param>
        public void SetCargoMessageProcessed(ICargoMessageDetail cargoMessageDetail)
		{
            Logger.Debug(x=>x.Message("Setting Message [{0}] to processed", cargoMessageDetail.CargoMessage.MessageId));
			
			var data = new MessageBrokerServiceQueueDataProviderData
			{
                GroupIdentifier = cargoMessageDetail.CargoMessage.MessageGroupIdentifier,
                CargoMessage = SerializeCargomessage(cargoMessageDetail.CargoMessage)
			};

			m_DataProvider.SetCargoMessageProcessed(data);			
		}

        /// <summary>
        /// Deserializes the cargomessage.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A <see cref="CargoMessage"/>.</returns>
        private CargoMessage DeserializeCargomessage(string message)
        {
            return m_JsonSerializer.JsonDeserialize<CargoMessage>(message);
        }

        /// <summary>
        /// Serializes the cargomessage.
        /// </summary>
        /// <param name="cargoMessage">The cargo message.</param>
        /// <returns>A <see cref="string"/>.</returns>
        private string SerializeCargomessage(CargoMessage cargoMessage)
        {
            return m_JsonSerializer.JsonSerialize(cargoMessage);
        }

		/// <summary>
		/// The message broker service queue data provider data.
		/// </summary>
		private class MessageBrokerServiceQueueDataProviderData : IMessageBrokerServiceQueueDataProviderData
		{
            /// <summary>
            /// Gets or sets the group identifier.
            /// </summary>
            /// <value>The group identifier.</value>
            public string GroupIdentifier { get; set; }

			/// <summary>
			/// Gets or sets the cargo message.
			/// </summary>
            public string CargoMessage { get; set; }

			/// <summary>
			/// Gets or sets the queued on.
			/// </summary>
			public DateTime QueuedOn { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether [forwarded for processing].
            /// </summary>
            /// <value><c>true</c> if [forwarded for processing]; otherwise, <c>false</c>.</value>
            public bool ForwardedForProcessing { get; set; }
		}

		/// <summary>
		/// The fsn message broker service queue data provider data.
		/// </summary>
		private class FsnMessageBrokerServiceQueueDataProviderData : IFsnMessageBrokerServiceQueueDataProviderData
		{
			/// <summary>
			/// Gets or sets the natural key.
			/// </summary>
			public string NaturalKey { get; set; }

			/// <summary>
			/// Gets or sets the raw message.
			/// </summary>
			public string RawMessage { get; set; }

			/// <summary>
			/// Gets or sets the date wehn the message was queued
			/// </summary>
			public DateTime QueuedOn { get; set; }
		}

	}
}
