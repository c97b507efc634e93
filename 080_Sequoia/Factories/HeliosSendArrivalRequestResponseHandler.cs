/*
 * Handles replies to a request that sends an arrival through Helios. HandleMessage reads the
 * MessageId and LocalReferenceNumber metadata and routes on the communication type. A
 * RequestSuccess only stamps the outbound message log with the Helios message id. A Notification
 * is parsed as JSON, and its event name picks the success path or the error path. Both paths set
 * the message log state, load the arrival by its local reference number, set arrival and movement
 * statuses from lookups found by fixed GUIDs, and then call AfterArrivalSaved; the error path also
 * records error texts taken from the metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public class HeliosSendArrivalRequestResponseHandler : IHeliosRequestResponseHandler
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly INctsServiceClient m_NctsServiceClient;

        private readonly IMessageLogServiceClient m_MessageLogServiceClient;

        /// <summary>
        /// Static and resolved from the declaring type, so every instance logs under this class's
        /// category.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Both service clients are resolved once here and reused for every message this instance
        /// handles.
        /// </summary>
        public HeliosSendArrivalRequestResponseHandler(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            // Both metadata values are read before the switch, even for branches that use only one
            // of them.
            var messageLogId = messagePayload.GetMetaDataValue("MessageId");
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            switch (messagePayload.CommunicationType)
            {
                case MessageCommunicationType.Notification:
                    HandleNotificationMessage(messagePayload, localReferenceNumber, messageLogId);
                    break;
                // The helper methods take their arguments in different orders, so check each
                // signature before passing messageLogId and localReferenceNumber.
                case MessageCommunicationType.RequestError:
                    ProcessRequestError(localReferenceNumber, messageLogId, messagePayload);
                    break;
                case MessageCommunicationType.RequestSuccess:
                    // This path never changes arrival or movement statuses; those change only when
                    // a later notification arrives.
                    HandleRequestSuccess(messagePayload, messageLogId, localReferenceNumber);
                    break;
                // Any communication type not listed here throws an ArgumentOutOfRangeException
                // with no message, so the caller receives the failure.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleNotificationMessage(HeliosMessagePayload messagePayload, string localReferenceNumber, string messageLogId)
        {
            var notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);

            // The match on event names is exact and case-sensitive, and any other event name
            // throws.
            switch (notificationMessage.EventName)
            {
                case "NctsMessageSent":
                    HandleSuccessfulRequest(localReferenceNumber, messageLogId);
                    break;
                case "NctsMessageNotSent":
                    // The error path gets the notification payload, so the failure reasons are
                    // read from the notification's metadata.
                    ProcessRequestError(localReferenceNumber, messageLogId, messagePayload);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleRequestSuccess(HeliosMessagePayload messagePayload, string messageLogId, string localReferenceNumber)
        {
            // Without a Helios id the log entry is left unchanged and only a warning is written.
            if (messagePayload.HeliosMessageId.HasValue)
            {
                Logger.Debug(x => x.Message("Updating Message log with ID: [{0}] with HeliosMessageID: [{1}] for NCTS Arrival with LRN: [{2}]",
                                            messageLogId, messagePayload.HeliosMessageId.Value, localReferenceNumber));
                // The Helios id is stored in OriginalMessageId as its string form.
                UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messageLogId, messagePayload.HeliosMessageId.Value.ToString());
            }
            else
            {
                Logger.Warn(x => x.Message("Helios RequestSuccess message did not contain a HeliosMessageID for Message with LRN: [{0}]. This might be a problem when we attempt to correlate the notification which indicates that the message was either Sent or Not Sent to NCTS",
                                           localReferenceNumber));
            }
        }

        private void UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(string messageLogId, string heliosMessageId)
        {
            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);
            messageLog.OriginalMessageId = heliosMessageId;
            // Read-modify-write: the whole fetched entry is mapped back and sent, so its other
            // fields are written back as they were fetched.
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest {MessageLog = MessageLogDtoMapper.ToDto(messageLog)});
        }

        private void HandleSuccessfulRequest(string localReferenceNumber, string messageId)
        {
            Logger.Debug(x => x.Message("Processing successful request message with MessageID: [{0}]. Updating Status of NCTS Arrival and movement with LRN: [{1}]", messageId, localReferenceNumber));

            // The log state is saved before the arrival is fetched, so it stays "Submitted" even
            // if the arrival or status updates below throw.
            UpdateMessageLogWithNewStatus(messageId, "Submitted");

            var nctsArrival = m_NctsServiceClient.GetNctsArrival(localReferenceNumber);
            // The first GUID picks the arrival status lookup and the second picks the movement
            // status lookup.
            DoUpdateArrivalAndAssociatedMovement(nctsArrival, Guid.Parse("D6D6A060-9A99-4567-AC6D-9F8E00A9D97B"), Guid.Parse("DB9BB784-9FF2-4BA5-A6AF-A06100DCA5C5"));
        }

        private void UpdateMessageLogWithNewStatus(string messageId, string status)
        {
            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageId);
            messageLog.State = status;
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest { MessageLog = MessageLogDtoMapper.ToDto(messageLog) });
        }

        private void ProcessRequestError(string localReferenceNumber, string messageLogId, HeliosMessagePayload messagePayload)
        {
            Logger.Error(x => x.Message("Processing unsuccessful request message with MessageID: [{0}]. Updating Status of NCTS Arrival and movement with LRN: [{1}]", messageLogId, localReferenceNumber));

            // The message log is marked first, so this state stays even if the later steps throw.
            UpdateMessageLogWithNewStatus(messageLogId, "Communication Error");

            var nctsArrival = m_NctsServiceClient.GetNctsArrival(localReferenceNumber);
            // The statuses are saved before any error details are added, so they stay changed even
            // if adding the errors fails.
            DoUpdateArrivalAndAssociatedMovement(nctsArrival, Guid.Parse("194C6884-AEFB-4F16-B7E6-9F8E00A9CF2B"), Guid.Parse("AA8E5853-4102-433A-88D2-A05C00D05E9E"));

            var communicationErrorContent = messagePayload.GetMetaDataValue("ReasonForCommunicationFailure");

            // The communication-failure reason takes precedence. ReasonForMessageNotSent is read
            // only when that reason is null or empty, and if both are empty no errors are
            // recorded.
            if (!string.IsNullOrEmpty(communicationErrorContent))
            {
                ProcessCommunicationErrorContent(nctsArrival, communicationErrorContent);
            }
            else
            {
                var nctsMessageNotSentError = messagePayload.GetMetaDataValue("ReasonForMessageNotSent");

                if (!string.IsNullOrEmpty(nctsMessageNotSentError))
                {
                    // A plain not-sent reason is passed on as a single-entry error list.
                    InvokeNctsServiceToAddArrivalErrors(nctsArrival, new List<string>{nctsMessageNotSentError});
                }
            }
        }

        private void ProcessCommunicationErrorContent(INctsArrival nctsArrival, string communicationErrorContent)
        {
            var communicationError = JsonConvert.DeserializeObject<HeliosCommunicationErrorResponse>(communicationErrorContent);
            // The null-conditional chain covers a null result, a missing ResponseStatus and a
            // missing Errors list, and an empty list adds nothing.
            if (communicationError?.ResponseStatus?.Errors != null && communicationError.ResponseStatus.Errors.Any())
            {
                // Each error contributes its Message text, so a response with two errors produces
                // a two-string list.
                InvokeNctsServiceToAddArrivalErrors(nctsArrival, communicationError.ResponseStatus.Errors.Select(x => x.Message).ToList());
            }
        }

        private void InvokeNctsServiceToAddArrivalErrors(INctsArrival nctsArrival, List<string> errors)
        {
            try
            {
                m_NctsServiceClient.AddArrivalError(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsArrival), errors);
            }
            catch (Exception ex)
            {
                // The arrival Id is logged for correlation, and "throw;" rethrows with the
                // original stack trace, so the caller still sees the failure.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke NCTS service to add error details for ArrivalID: [{0}]", nctsArrival.Id).Exception(ex));
                throw;
            }
        }

        private void DoUpdateArrivalAndAssociatedMovement(INctsArrival nctsArrival, Guid nctsArrivalStatusId,
                                                          Guid nctsMovementStatusId)
        {
            // This identifier is computed once and reused for the arrival status update and for
            // AfterArrivalSaved.
            var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsArrival);

            //Update arrival
            var arrivalStatus = m_LookupService.GetSingleLookup<INctsArrivalStatusLookup>("Id = '{0}'", nctsArrivalStatusId);
            // The status lookup is selected by matching its Id against the GUID passed in.
            m_NctsServiceClient.UpdateNctsArrivalStatus(entityIdentifier, arrivalStatus);

            //Update movement
            var movementStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", nctsMovementStatusId);
            // The movement is addressed through its own identifier, derived from the arrival's
            // NctsMovement rather than from the arrival.
            m_NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsArrival.NctsMovement), movementStatus);

            //Arrival and associated movement is saved here
            m_NctsServiceClient.AfterArrivalSaved(entityIdentifier);
        }
    }
}
