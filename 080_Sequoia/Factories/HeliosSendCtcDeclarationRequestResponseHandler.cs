/*
 * Handles the synchronous reply to a request that sends a CTC declaration through Helios, picking
 * a branch from the payload's communication type. On success the outbound message log is set to
 * "Transmitting" and given the Helios message id. On error the log is set to "Failure", and the
 * HTTP response body is parsed as JSON and cached under a key built from the trader reference. A
 * status update payload is then built from any parsed errors and published as XML through the
 * publication service. Payload metadata supplies the local reference number, trader reference, log
 * message id and response body, and the nested classes give the JSON shape of the error body.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public class HeliosSendCtcDeclarationRequestResponseHandler : IHeliosRequestResponseHandler
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IMessageLogServiceClient m_MessageLogServiceClient;
        private readonly ICacheServiceClient m_CacheServiceClient;
        /// <summary>
        /// Not readonly because the PublisherService property fills it lazily; unlike the other
        /// clients it does not come from the service client factory.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        private IPublisherServiceClient PublisherService
        {
            // The client is constructed on the first access and the same instance is reused on
            // later calls.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }


        public HeliosSendCtcDeclarationRequestResponseHandler(IServiceClientFactory serviceClientFactory,
            IXmlSerialization xmlSerialization, ISequoiaEntityLookupService lookupService)
        {
            m_XmlSerialization = xmlSerialization;
            // The message log and cache clients are resolved once, at construction, and kept for
            // the handler's lifetime.
            m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
            m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
            m_LookupService = lookupService;
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            // Only the two request outcomes are handled here; any other communication type throws
            // ArgumentOutOfRangeException and nothing is updated.
            switch (messagePayload.CommunicationType)
            {
                case MessageCommunicationType.RequestSuccess:
                    HandleRequestSuccess(messagePayload);
                    break;

                case MessageCommunicationType.RequestError:
                    HandleRequestError(messagePayload);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        private void HandleRequestSuccess(HeliosMessagePayload messagePayload)
        {
            string localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            string traderReference = messagePayload.GetMetaDataValue("TraderReference");

            Logger.Debug(
                x =>
                    x.Message(
                        "Syncronous response recieved to indcate that Helios is processing the request to Send CTC declaration for LocalReferenceNumber: [{0}] and TraderReference: [{1}]",
                        localReferenceNumber, traderReference));

            // A successful reply only updates the log; no cache entry is written and no event is
            // published on this path.
            UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messagePayload, localReferenceNumber,
                "Transmitting");
        }

        private void HandleRequestError(HeliosMessagePayload messagePayload)
        {
            string localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            string traderReference = messagePayload.GetMetaDataValue("TraderReference");
            string httpResponseContent = messagePayload.GetMetaDataValue("HttpResponseContent");

            Logger.Debug(
                x =>
                    x.Message(
                        "Updating CTC declaration to indicate that the request to send a CTC declaration failed For TraderReference: [{0}] and LocalReferenceNumber: [{1}]",
                        traderReference, localReferenceNumber));

            // The log is updated before the body is parsed, so the failure is recorded even when
            // the response content cannot be deserialized.
            UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messagePayload, localReferenceNumber,
                "Failure");

            // Stays null if deserialization throws, and BuildEventPayload accepts null and falls
            // back to the generic failure code.
            HeliosMessagePayloadResponseContent heliosMessagePayloadResponseContent = null;
            try
            {
                heliosMessagePayloadResponseContent =
                    JsonConvert.DeserializeObject<HeliosMessagePayloadResponseContent>(httpResponseContent);
                // Caching happens only after deserialization succeeds; for trader reference "TR1"
                // the key is "ICtcDeclaration_TR1", kept for 14 days, and the raw JSON text is
                // stored rather than the parsed object.
                m_CacheServiceClient.Put(string.Format("{0}_{1}", "ICtcDeclaration", traderReference),
                    httpResponseContent, TimeSpan.FromDays(14));
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed so the status event below is still
                // published.
                Logger.Error(x => x.Message("Could not deserialize and cache HeliosMessagePayloadResponseContent. Http response content: [{0}]", httpResponseContent).Exception(ex));
            }

            var ctcDeclarationStatusUpdateEventPayload = BuildEventPayload(traderReference, localReferenceNumber, heliosMessagePayloadResponseContent);
            PublishPubSubEvent("ctcDeclarationStatusUpdateEvent", ctcDeclarationStatusUpdateEventPayload);
        }

        private CtcDeclarationStatusUpdateEventPayload BuildEventPayload(string traderReference, string localReferenceNumber, HeliosMessagePayloadResponseContent responseContent)
        {
            // Each null-conditional step yields null when content, status or error array is
            // missing, and FirstOrDefault yields null for an empty array.
            var firstError = responseContent?.ResponseStatus?.Errors?.FirstOrDefault();
            // Having at least one error gives UnableToBuildDeclaration; null content, no status,
            // or a null or empty error list all give DeclarationFailedToSend.
            var statusCode = firstError != null
                ? CtcStatusCodes.UnableToBuildDeclaration
                : CtcStatusCodes.DeclarationFailedToSend;
            // The readable status is the description of the lookup row whose Code matches; if no
            // row is found the status stays null.
            var status = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code={0}", statusCode)?.Description;
            return new CtcDeclarationStatusUpdateEventPayload
                   {
                       DeclarationStatusCode = statusCode,
                       DeclarationStatus = status,
                       DeclarationStatusDate = DateTime.Now,
                       LocalReferenceNumber = localReferenceNumber,
                       TraderReference = traderReference
                   };
        }
        
        private void PublishPubSubEvent(string eventName, Object objectToSerialise)
        {
            // Event payloads go out as XML, whereas the Helios response body was read as JSON.
            string serializedPayload = m_XmlSerialization.SerializeObjectToXml(objectToSerialise);
            var publication = new PublicationMessage
                              {
                                  Sender = "MpeService",
                                  EventOperation = eventName,
                                  Recepient = "multicast",
                                  Content = serializedPayload
                              };
            Logger.Debug(
                x =>
                    x.Message(
                        "Invoking Publication service to notify CTC declaration status update with event name: [{0}] and payload: [{1}]",
                        eventName, serializedPayload));
            // Publishes synchronously to the "multicast" recipient, so a publishing failure
            // surfaces in the caller.
            PublisherService.PublishMessageSync(publication);
        }

        private void UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(HeliosMessagePayload heliosMessagePayload, string localReferenceNumber,
            string state)
        {
            // The "MessageId" metadata names the local log entry; the Helios id is a separate
            // property stored as OriginalMessageId.
            var messageLogId = heliosMessagePayload.GetMetaDataValue("MessageId");
            Logger.Debug(
                x =>
                    x.Message(
                        "Updating Message log with ID: [{0}] for NctsDeclaration with LRN: [{1}] to indicate transmittion was not successful",
                        messageLogId, localReferenceNumber));

            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);
            messageLog.State = state;
            // A missing Helios id stores null as the original message id.
            messageLog.OriginalMessageId = heliosMessagePayload.HeliosMessageId?.ToString();
            // The entity read above is changed in place and then mapped to a DTO, because the
            // update request carries the DTO form.
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
                                                       { MessageLog = MessageLogDtoMapper.ToDto(messageLog) });
        }


        /// <summary>
        /// Target of Newtonsoft deserialization of the Helios error response body, matched by
        /// property name.
        /// </summary>
        public class HeliosMessagePayloadResponseContent
        {
            public string MessageIdentifier { get; set; }
            public HeliosSendCtcDeclarationRequestResponseHandler.ResponseStatus ResponseStatus { get; set; }
        }

        public class ResponseStatus
        {
            /// <summary>
            /// May be null or empty; only the first element is read, and only to choose the status
            /// code.
            /// </summary>
            public HeliosSendCtcDeclarationRequestResponseHandler.Error[] Errors { get; set; }
        }

        public class Error
        {
            public string FieldName { get; set; }
            public string Message { get; set; }
        }
    }
}
