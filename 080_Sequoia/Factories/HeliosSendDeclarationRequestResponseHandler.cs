/*
 * Processes Helios replies to an outbound NCTS declaration message, branching on the payload's
 * communication type. A request success only stores the Helios message id on the outbound message
 * log. A notification is read from JSON and, depending on its event name, either marks the log,
 * declaration and movement as sent or follows the same error path as a request error. The error
 * path sets error statuses and then adds failure reasons to the declaration through the NCTS
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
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
    public class HeliosSendDeclarationRequestResponseHandler : IHeliosRequestResponseHandler
    {
        /// <summary>
        /// One logger is shared by every instance and keyed to this handler's type, which is found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly INctsServiceClient m_NctsServiceClient;
        private readonly IMessageLogServiceClient m_MessageLogServiceClient;

        /// <summary>
        /// Both service clients are fetched from the factory once here and reused for every message
        /// this instance handles.
        /// </summary>
        public HeliosSendDeclarationRequestResponseHandler
        (
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider
        )
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            // Both metadata values are read before branching, so each path gets the same message
            // id and local reference number.
            string messageId = messagePayload.GetMetaDataValue("MessageId");
            string localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            switch (messagePayload.CommunicationType)
            {
                case MessageCommunicationType.RequestSuccess:
                    HandleRequestSuccess(messagePayload, messageId, localReferenceNumber);
                    break;
                case MessageCommunicationType.Notification:
                    HandleNotificationMessage(messagePayload, localReferenceNumber, messageId);
                    break;
                case MessageCommunicationType.RequestError:
                    ProcessRequestError(messagePayload, localReferenceNumber, messageId);
                    break;
                default:
                    // Communication types other than the three handled here throw an exception
                    // instead of being ignored.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleNotificationMessage(HeliosMessagePayload messagePayload, string localReferenceNumber, string messageLogId)
        {
            // The event name in the JSON body decides the outcome; a failed send is handled
            // exactly like a request error, using the same payload metadata.
            NotificationMessage notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);
            switch (notificationMessage.EventName)
            {
                case "NctsMessageSent":
                    HandleSuccessfulRequest(localReferenceNumber, messageLogId);
                    break;
                case "NctsMessageNotSent":
                    ProcessRequestError(messagePayload, localReferenceNumber, messageLogId);
                    break;
                default:
                    // Unknown event names throw, so no status is changed for them.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleRequestSuccess(HeliosMessagePayload messagePayload, string messageLogId, string localReferenceNumber)
        {
            // Only the message log is touched here; declaration and movement statuses change only
            // on a notification or a request error. Without a Helios id, a warning is written and
            // the log is left unchanged.
            if (messagePayload.HeliosMessageId != null)
            {
                Logger.Debug(x => x.Message("Updating Message log with ID: [{0}] with HeliosMessageID: [{1}] for NctsDeclaration with LRN: [{2}]", messageLogId, messagePayload.HeliosMessageId.Value, localReferenceNumber));
                UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messageLogId, messagePayload.HeliosMessageId.Value.ToString());
            }
            else
            {
                Logger.Warn(x => x.Message("Helios RequestSuccess message did not contain a HeliosMessageID for Message with LRN: [{0}]. This might be a problem when we attempt to correlate the notification which indicates that the message was either Sent or Not Sent to NCTS", localReferenceNumber));
            }
        }

        /// <summary>
        /// Loads the log entry by its message id, sets OriginalMessageId to the Helios id as text,
        /// and sends the whole entry back as a DTO.
        /// </summary>
        private void UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(string messageLogId, string heliosMessageId)
        {
            IMessageLog message = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);
            message.OriginalMessageId = heliosMessageId;
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
            {
                MessageLog = MessageLogDtoMapper.ToDto(message)
            });
        }

        private void HandleSuccessfulRequest(string localReferenceNumber, string messageId)
        {
            Logger.Debug(x => x.Message("Processing successful request message with MessageID: [{0}]. Updating Status of NCTS Declaration and movement with LRN: [{1}]", messageId, localReferenceNumber));
            // The log state is written before the declaration is fetched, so if the later NCTS
            // calls fail the log already reads Submitted.
            UpdateMessageLogWithNewStatus(messageId, "Submitted");
            INctsDeclaration nctsDeclaration = m_NctsServiceClient.GetDeclaration(localReferenceNumber);
            // The first fixed id is used as the declaration status and the second is looked up as
            // the movement status.
            DoUpdateDeclarationAndAssociatedMovement(nctsDeclaration, new Guid("6E2677D5-8950-4C31-88F7-9F8E00A81EE8"), new Guid("2E2AC49A-5F8C-42E0-94ED-A05F00EE795E"));
        }

        private void UpdateMessageLogWithNewStatus(string messageId, string status)
        {
            // This follows the same load, change and send-back pattern as the OriginalMessageId
            // update, but on State; other fields go back as they were loaded.
            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageId);
            messageLog.State = status;
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
            {
                MessageLog = MessageLogDtoMapper.ToDto(messageLog)
            });
        }

        /// <summary>
        /// Reached from RequestError payloads and from NctsMessageNotSent notifications. Statuses
        /// are set first, then at most one kind of reason is recorded.
        /// </summary>
        private void ProcessRequestError(HeliosMessagePayload messagePayload, string localReferenceNumber, string messageLogId)
        {
            Logger.Error(x => x.Message("Processing unsuccessful request message with MessageID: [{0}]. Updating Status of NCTS Declaration and movement with LRN: [{1}]", messageLogId, localReferenceNumber));
            UpdateMessageLogWithNewStatus(messageLogId, "Communication Error");
            INctsDeclaration nctsDeclaration = m_NctsServiceClient.GetDeclaration(localReferenceNumber);
            DoUpdateDeclarationAndAssociatedMovement(nctsDeclaration, new Guid("8155CFBB-4E5F-4180-8099-9F8E00A813D7"), new Guid("605AC01A-C652-46B7-8F44-A05C00D039C6"));

            // A non-empty ReasonForCommunicationFailure wins, and ReasonForMessageNotSent is
            // skipped even when the failure JSON yields no errors. For example, with both keys set
            // and an empty Errors list, nothing is added.
            string communicationErrorContent = messagePayload.GetMetaDataValue("ReasonForCommunicationFailure");
            if (!string.IsNullOrEmpty(communicationErrorContent))
            {
                ProcessCommunicationErrorContent(nctsDeclaration, communicationErrorContent);
                return;
            }

            string failureReason = messagePayload.GetMetaDataValue("ReasonForMessageNotSent");
            if (!string.IsNullOrEmpty(failureReason))
            {
                InvokeNctsServiceToAddDeclarationErrors(nctsDeclaration, new List<string> { failureReason });
            }
        }

        private void ProcessCommunicationErrorContent(INctsDeclaration nctsDeclaration, string communicationErrorContent)
        {
            HeliosCommunicationErrorResponse heliosCommunicationErrorResponse = JsonConvert.DeserializeObject<HeliosCommunicationErrorResponse>(communicationErrorContent);
            // The null-conditional checks cover a null result, a missing ResponseStatus and a null
            // Errors; an empty list also adds nothing.
            if (heliosCommunicationErrorResponse?.ResponseStatus?.Errors == null || !heliosCommunicationErrorResponse.ResponseStatus.Errors.Any())
            {
                return;
            }

            // Each error's Message becomes one entry, in the order received; for example, two
            // errors give a two-item list.
            InvokeNctsServiceToAddDeclarationErrors(nctsDeclaration, heliosCommunicationErrorResponse.ResponseStatus.Errors.Select(x => x.Message).ToList());
        }

        /// <summary>
        /// Failures are logged with the declaration id and rethrown; status changes already made by
        /// ProcessRequestError stay in place.
        /// </summary>
        private void InvokeNctsServiceToAddDeclarationErrors(INctsDeclaration nctsDeclaration, List<string> errors)
        {
            try
            {
                IEntityIdentifier declaration = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsDeclaration);
                m_NctsServiceClient.AddDeclarationError(declaration, errors);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke NCTS service to add error details for DeclarationID: [{0}]", nctsDeclaration.Id).Exception(ex));
                throw;
            }
        }

        private void DoUpdateDeclarationAndAssociatedMovement(INctsDeclaration nctsDeclaration, Guid nctsDeclarationStatusId, Guid nctsMovementStatusId)
        {
            // The declaration identifier is built once and reused for the status update and
            // AfterDeclarationSaved.
            var identifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsDeclaration);
            m_NctsServiceClient.UpdateNctsDeclarationStatus(identifier, nctsDeclarationStatusId);

            // The declaration status is passed as a bare Guid, but the movement status call takes
            // the lookup entity, so it is first fetched with an Id filter.
            INctsStatusLookup nctsMovementStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", nctsMovementStatusId);
            // The movement's identifier is taken from the declaration's NctsMovement.
            m_NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsDeclaration.NctsMovement), nctsMovementStatus);

            m_NctsServiceClient.AfterDeclarationSaved(identifier);
        }
    }
}
