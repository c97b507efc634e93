/*
 * Message delivered to subscribers, holding sender, recipient, operation name, send time and a
 * payload. The payload object is kept in RealContent as Base64 text of its binary serialization,
 * and only RealContent is a data member, so Content is rebuilt from it on the receiving side.
 * FromPublishMessageRequest builds one from a publish request, giving it a new Guid when the
 * request id is empty and stamping the local time as Sent.
 */
namespace CYRETIX.Sequoia.Service.Contracts.SubscriberService.CalbackContracts
{
	using System;
	using System.IO;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts;
	using System.Reflection;
	using System.Runtime.Serialization.Formatters.Binary;
	using CYRETIX.Common;
	using CYRETIX.Common.Logging;

	[DataContract]
	public class PublishedMessage
	{
		/// <summary>
		/// One logger shared by all instances, named after this class.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public string Sender { get; set; }

		[DataMember]
		public string Recepient { get; set; }

		/// <summary>
		/// Each get decodes a new object from RealContent, so changes made to a returned object are
		/// kept only if it is assigned back.
		/// </summary>
		public object Content
		{
			get
			{
				if (string.IsNullOrEmpty(RealContent))
				{
					return null;
				}

				var bytes = Convert.FromBase64String(RealContent);
				using (var stream = new MemoryStream(bytes))
				{
					var bf = new BinaryFormatter();
					var result = bf.Deserialize(stream);
					return result;     
				}
				
			}
			set
			{
				// Assigning null leaves any earlier RealContent in place rather than clearing it.
				if (value != null)
				{
					var serialized = Utilities.BinarySerializeObject(value);
					var realContent = Convert.ToBase64String(serialized);
					RealContent = realContent;
				}
			}
		}

		[DataMember]
		public DateTime Sent { get; set; }

		[DataMember]
		public string EventOperation { get; set; }

		[DataMember]
		public string RealContent { get; set; }

		public static PublishedMessage FromPublishMessageRequest(PublishMessageRequest request)
		{
			Logger.Debug(x=>x.Message("Received PublicationMessagerequest for operation [{0}]", request.EventOperation));

			var message = new PublishedMessage
			{
				Id = request.Id == Guid.Empty ? Guid.NewGuid() : request.Id,
				Content = request.Content,
				EventOperation = request.EventOperation,
				Recepient = request.Recepient,
				Sender = request.Sender,
				Sent = DateTime.Now
			};

            Logger.Debug(x=>x.Message("Returning PublishedMessage [{0}]", message));

			return message;
		}

        public override string ToString()
        {
            return string.Format("PublishedMessage:[Event:[{0}] Sender:[{1}] Recipient:[{2}] Sent:[{3}] RealContent[{4}] ID[{5}]]", EventOperation, Sender, Recepient, Sent.ToLocalTime(), RealContent, Id);
        }
	}
}
