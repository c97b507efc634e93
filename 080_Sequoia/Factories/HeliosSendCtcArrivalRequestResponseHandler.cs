/*
 * Records the synchronous outcome of a request to Helios to send a CTC arrival. HandleMessage
 * routes on the payload's communication type. On success, the outbound message log entry is marked
 * "Transmitting". On error, the entry is marked "Failure", the HTTP response body is parsed and
 * cached if possible, and an arrival status update event is published as XML. Both paths find the
 * log entry through the "MessageId" metadata and stamp it with the Helios message id. On error the
 * log update runs first, so an exception there stops the event from being published.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
	public class HeliosSendCtcArrivalRequestResponseHandler : IHeliosRequestResponseHandler
	{
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IXmlSerialization m_XmlSerialization;
		private readonly IMessageLogServiceClient m_MessageLogServiceClient;
		/// <summary>
		/// Not set in the constructor; it is filled on first use by the PublisherService property.
		/// </summary>
		private IPublisherServiceClient m_PublisherService;
		private ICacheServiceClient m_CacheServiceClient;
		/// <summary>
		/// One logger shared by all instances, named after the declaring type.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Uses to post pubsub events
		/// </summary>
		private IPublisherServiceClient PublisherService
		{
			// Builds a PublisherServiceClient directly on first access and reuses it afterwards,
			// unlike the other clients, which come from the factory.
			get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
		}


		public HeliosSendCtcArrivalRequestResponseHandler(IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization, ISequoiaEntityLookupService lookupService)
		{
			m_XmlSerialization = xmlSerialization;
			m_LookupService = lookupService;
			m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
			m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
		}

		public void HandleMessage(HeliosMessagePayload messagePayload)
		{
			switch (messagePayload.CommunicationType)
			{
				case Common.Domain.Enum.MessageCommunicationType.RequestSuccess:
					HandleRequestSuccess(messagePayload);
					break;
				case Common.Domain.Enum.MessageCommunicationType.RequestError:
					HandleRequestError(messagePayload);
					break;
				default:
					// Only the two request outcomes are accepted; any other communication type
					// throws.
					throw new ArgumentOutOfRangeException();
			}
		}

		private void HandleRequestSuccess(HeliosMessagePayload messagePayload)
		{
			var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
			var traderReference = messagePayload.GetMetaDataValue("TraderReference");
			Logger.Debug(x => x.Message("Synchronous response received to indicates that Helios is processing the request to Send CTC Arrival for LocalReferenceNumber: [{0}] and TraderReference: [{1}]", localReferenceNumber, traderReference));

			// Update the entry in Message log cause by the Ncts Arrival request to include the Helios MessageId
			UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messagePayload, localReferenceNumber, "Transmitting");
		}

		private void HandleRequestError(HeliosMessagePayload messagePayload)
		{
			// The error path reads MovementReferenceNumber where the success path reads
			// LocalReferenceNumber. The update method uses this value only in its debug message.
			var movementReferenceNumber = messagePayload.GetMetaDataValue("MovementReferenceNumber");
			var traderReference = messagePayload.GetMetaDataValue("TraderReference");
			var httpResponseContent = messagePayload.GetMetaDataValue("HttpResponseContent");
			Logger.Warn(x => x.Message("Updating CTC Arrival to indicate that the request to send a CTC Arrival failed For TraderReference: [{0}] and LocalReferenceNumber: [{1}]", traderReference, movementReferenceNumber));

			// Update the entry in Message log cause by the Ncts Arrival request to include the Helios MessageId
			UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messagePayload, movementReferenceNumber, "Failure");

			// Stays null if deserialization throws, and BuildEventPayload treats that as having no
			// error list.
			HeliosSendCtcDeclarationRequestResponseHandler.HeliosMessagePayloadResponseContent responseContent = null;
			try
			{
				responseContent = JsonConvert.DeserializeObject<HeliosSendCtcDeclarationRequestResponseHandler.HeliosMessagePayloadResponseContent>(httpResponseContent);
				// Reached only when deserialization succeeds. For trader reference "TR1" the raw
				// body is stored under "ICtcArrival_TR1" for 14 days.
				m_CacheServiceClient.Put(string.Format("{0}_{1}", "ICtcArrival", traderReference), httpResponseContent, TimeSpan.FromDays(14));
			}
			catch (Exception ex)
			{
				// The failure is logged and swallowed, so the status event below is still built
				// and published.
				Logger.Error(x => x.Message("Could not deserialize and cache HeliosMessagePayloadResponseContent. Http response content: [{0}]", httpResponseContent).Exception(ex));
			}

			//Build event payload and publish it through pubsub
			var eventPayload = BuildEventPayload(traderReference, movementReferenceNumber, responseContent);
			PublishPubSubEvent("ctcArrivalStatusUpdateEvent", eventPayload);
		}

		private CtcArrivalStatusUpdateEventPayload BuildEventPayload(string traderReference, string movementReferenceNumber, HeliosSendCtcDeclarationRequestResponseHandler.HeliosMessagePayloadResponseContent responseContent)
		{
			// Evaluates to null when the content, its status or its error list is missing, or when
			// the list is empty.
			var error = responseContent?.ResponseStatus?.Errors?.FirstOrDefault();
			// A reported error gives UnableToBuildArrival; no parsable error gives
			// ArrivalFailedToSend.
			var statusCode = error != null ? CtcStatusCodes.UnableToBuildArrival : CtcStatusCodes.ArrivalFailedToSend;
			// The status code fills the placeholder in the filter. If no lookup row matches, the
			// description below is null.
			var statusLookup = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code = {0}", statusCode);
			var status = statusLookup?.Description;

			//Build the event payload
			var eventPayload = new CtcArrivalStatusUpdateEventPayload
			{
				ArrivalStatusCode = statusCode,
				ArrivalStatus = status,
				ArrivalStatusDate = DateTime.Now,
				MovementReferenceNumber = movementReferenceNumber,
				TraderReference = traderReference
			};
			// The date uses local time from DateTime.Now.
			return eventPayload;
		}

		/// <summary>
		/// Serializes the payload to XML and publishes it synchronously as a multicast message from
		/// "MpeService", so the caller waits for the publish call.
		/// </summary>
		private void PublishPubSubEvent(string eventName, object objectToSerialise)
		{
			//Serialize the object
			string serializedPayload = m_XmlSerialization.SerializeObjectToXml(objectToSerialise);

			//Build the publication message
			var publicationMessage = new PublicationMessage
			{
				Sender = "MpeService",
				EventOperation = eventName,
				Recepient = "multicast",
				Content = serializedPayload
			};

			Logger.Debug(x => x.Message("Invoking Publication service to notify CTC Arrival status update with event name: [{0}] and payload: [{1}]", eventName, serializedPayload));

			//Publish the message
			PublisherService.PublishMessageSync(publicationMessage);
		}

		/// <summary>
		/// The state string is written to the log entry as given; callers pass "Transmitting" or
		/// "Failure".
		/// </summary>
		private void UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(HeliosMessagePayload heliosMessagePayload, string localReferenceNumber, string state)
		{
			//Query the Message log entry cause by the Ncts Arrival request
			var messageLogId = heliosMessagePayload.GetMetaDataValue("MessageId");
			Logger.Debug(x => x.Message("Updating Message log with ID: [{0}] for NctsArrival with LRN: [{1}] to indicate transmittion was not successful", messageLogId, localReferenceNumber));

			// "MessageId" metadata holds the message log's own id, which is separate from the
			// Helios message id stored below.
			var logEntry = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);

			//Update the Message log entry cause by the Ncts Arrival request to include the Helios MessageId
			logEntry.State = state;
			// Left null when Helios supplied no message id.
			logEntry.OriginalMessageId = heliosMessagePayload.HeliosMessageId?.ToString();
			//Update the log entry
			m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
			{
				MessageLog = logEntry.ToDto()
			});
		}
	}
}
