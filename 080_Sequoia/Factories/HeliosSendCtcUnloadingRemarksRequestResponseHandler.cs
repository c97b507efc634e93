/*
 * Handles Helios replies to a request to send CTC unloading remarks, choosing a path by the
 * payload's communication type. On success it marks the outbound message log entry as Transmitting
 * and records the Helios message id. On error it marks the entry as Failure, tries to parse and
 * cache the HTTP response body, then builds a status-update event and publishes it as XML. The log
 * entry is found through the payload's MessageId metadata, and the publisher client is created on
 * first use.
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
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Server.Client.CacheService;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public class HeliosSendCtcUnloadingRemarksRequestResponseHandler : IHeliosRequestResponseHandler
    {
        /// <summary>
        /// One logger is shared by all instances, named after the declaring type through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IMessageLogServiceClient m_MessageLogServiceClient;
        private IPublisherServiceClient m_PublisherService;
        private readonly ICacheServiceClient m_CacheServiceClient;
        /// <summary>
        /// The publisher client is not injected; it is created on first access and then reused by
        /// this instance.
        /// </summary>
        private IPublisherServiceClient PublisherService => m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());

        public HeliosSendCtcUnloadingRemarksRequestResponseHandler(IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization,
            ISequoiaEntityLookupService lookupService)
        {
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
            // Both service clients are fetched once from the factory and kept for the handler's
            // lifetime.
            m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
            m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            // Only RequestSuccess and RequestError are handled; NotificationResponse and any other
            // value throw ArgumentOutOfRangeException.
            switch (messagePayload.CommunicationType)
            {
                case MessageCommunicationType.RequestSuccess:
                    HandleRequestSuccess(messagePayload);
                    break;
                case MessageCommunicationType.RequestError:
                    HandleRequestError(messagePayload);
                    break;
                case MessageCommunicationType.NotificationResponse:
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleRequestSuccess(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var traderReference = messagePayload.GetMetaDataValue("TraderReference");

            Logger.Debug(x => x.Message("Synchronous response received to indicates that Helios is processing the request to Send CTC UnloadingRemarks for LocalReferenceNumber: [{0}] and TraderReference: [{1}]", localReferenceNumber, traderReference));
            // The success path passes the local reference number as the reference for the log
            // message and sets the state to Transmitting.
            UpdateOutboundMessageLogWithOriginalMessageIdProvidedByHelios(messagePayload, localReferenceNumber, "Transmitting");
        }

        private void HandleRequestError(HeliosMessagePayload messagePayload)
        {
            // The error path uses the movement reference number as its reference, both for the
            // message log update and for the published event.
            var movementReferenceNumber = messagePayload.GetMetaDataValue("MovementReferenceNumber");
            var traderReference = messagePayload.GetMetaDataValue("TraderReference");
            var httpResponseContent = messagePayload.GetMetaDataValue("HttpResponseContent");

            Logger.Debug(x => x.Message("Updating CTC UnloadingRemarks to indicate that the request to send a CTC UnloadingRemarks failed For TraderReference: [{0}] and LocalReferenceNumber: [{1}]", traderReference, movementReferenceNumber));
            // The log entry is set to Failure before the response body is parsed, so the state is
            // recorded even if parsing or caching fails later.
            UpdateOutboundMessageLogWithOriginalMessageIdProvidedByHelios(messagePayload, movementReferenceNumber, "Failure");
            // This is the response shape from the declaration handler. It stays null if
            // deserialization throws, and BuildEventPayload treats null as a response with no
            // error detail.
            HeliosSendCtcDeclarationRequestResponseHandler.HeliosMessagePayloadResponseContent responseContent = null;
            try
            {
                responseContent = JsonConvert.DeserializeObject<HeliosSendCtcDeclarationRequestResponseHandler.HeliosMessagePayloadResponseContent>(httpResponseContent);
                // The raw JSON text is cached for 14 days, not the parsed object. Trader reference
                // ABC gives the key ICtcUnloadingRemarks_ABC. This line only runs if
                // deserialization did not throw.
                m_CacheServiceClient.Put($"{"ICtcUnloadingRemarks"}_{traderReference}", httpResponseContent, TimeSpan.FromDays(14));
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so the status event is still built and
                // published.
                Logger.Error(x => x.Message("Could not deserialize and cache HeliosMessagePayloadResponseContent. Http response content: [{0}]", httpResponseContent).Exception(ex));
            }

            var payload = BuildEventPayload(traderReference, movementReferenceNumber, responseContent);
            PublishPubSubEvent("ctcUnloadingRemarksStatusUpdateEvent", payload);
        }

        private CtcUnloadingRemarksStatusUpdateEventPayload BuildEventPayload(string traderReference, string movementReferenceNumber, HeliosSendCtcDeclarationRequestResponseHandler.HeliosMessagePayloadResponseContent responseContent)
        {
            var error = responseContent?.ResponseStatus?.Errors?.FirstOrDefault();
            // If the response lists at least one error, the code is UnableToBuildUnloadingRemarks.
            // A null response or an empty or missing error list gives
            // UnloadingRemarksTransmissionFailed.
            var code = error != null ? CtcStatusCodes.UnableToBuildUnloadingRemarks : CtcStatusCodes.UnloadingRemarksTransmissionFailed;
            // The description is looked up by status code and is null when no lookup entry
            // matches.
            var statusDescription = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code = {0}", code)?.Description;

            // The status date is the server's local time at the moment the event is built.
            return new CtcUnloadingRemarksStatusUpdateEventPayload
            {
                UnloadingRemarksStatusCode = code,
                UnloadingRemarksStatus = statusDescription,
                UnloadingRemarksStatusDate = DateTime.Now,
                MovementReferenceNumber = movementReferenceNumber,
                TraderReference = traderReference
            };
        }

        private void PublishPubSubEvent(string eventName, object objectToSerialise)
        {
            // The event content is serialized as XML, although the Helios response body was read
            // as JSON.
            var serializedPayload = m_XmlSerialization.SerializeObjectToXml(objectToSerialise);

            // Sender and recipient are fixed, so every status event goes out as a multicast from
            // MpeService.
            var publicationMessage = new PublicationMessage
            {
                Sender = "MpeService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            Logger.Debug(x => x.Message("Invoking Publication service to notify CTC UnloadingRemarks status update with event name: [{0}] and payload: [{1}]", eventName, serializedPayload));
            PublisherService.PublishMessageSync(publicationMessage);
        }

        private void UpdateOutboundMessageLogWithOriginalMessageIdProvidedByHelios(HeliosMessagePayload heliosMessagePayload,  string localReferenceNumber, string state)
        {
            // The MessageId metadata identifies the log entry. The Helios message id is stored
            // separately as OriginalMessageId and is null when the payload has none.
            var messageLogId = heliosMessagePayload.GetMetaDataValue("MessageId");
            Logger.Debug(x => x.Message("Updating Message log with ID: [{0}] for NctsUnloadingRemarks with LRN: [{1}] to indicate transmittion was not successful", messageLogId, localReferenceNumber));
            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);
            // The fetched entry is changed in place and then written back whole through the DTO
            // mapper.
            messageLog.State = state;
            messageLog.OriginalMessageId = heliosMessagePayload.HeliosMessageId?.ToString();
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest { MessageLog = MessageLogDtoMapper.ToDto(messageLog) });
        }
    }
}
