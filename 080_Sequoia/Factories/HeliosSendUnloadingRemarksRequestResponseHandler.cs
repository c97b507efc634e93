/*
 * Handles Helios replies and notifications for sent NCTS unloading-remarks messages by updating
 * the outbound message log, the movement status and the unloading-remarks error list.
 * HandleMessage reads the MessageId and LocalReferenceNumber metadata and dispatches on
 * communication type. A RequestSuccess only copies the Helios message id onto the log entry as
 * OriginalMessageId. A Notification is deserialized and routed by event name to the success path
 * or the error path, while a RequestError goes straight to the error path. Both paths set the log
 * state, load the unloading remarks by LRN and set its movement's status from a fixed status
 * lookup Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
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
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public class HeliosSendUnloadingRemarksRequestResponseHandler : IHeliosRequestResponseHandler
    {
        // Fields
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly INctsServiceClient m_NctsServiceClient;
        private readonly IMessageLogServiceClient m_MessageLogServiceClient;

        /// <summary>
        /// One logger for all instances, named after the declaring type, which is found by
        /// reflection on the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public HeliosSendUnloadingRemarksRequestResponseHandler(IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Both service clients are resolved once, here, and reused for every message this
            // handler processes.
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            // MessageId is passed on as the message log id, and LocalReferenceNumber is used to
            // find the unloading remarks.
            var messageId = messagePayload.GetMetaDataValue("MessageId");
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            switch (messagePayload.CommunicationType)
            {
                case MessageCommunicationType.RequestSuccess:
                {
                    HandleRequestSuccess(messagePayload, messageId, localReferenceNumber);
                    return;
                }
                case MessageCommunicationType.Notification:
                {
                    HandleNotificationMessage(messagePayload, localReferenceNumber, messageId);
                    return;
                }

                case MessageCommunicationType.RequestError:
                {
                    ProcessRequestError(localReferenceNumber, messageId, messagePayload);
                    return;
                }
                default:
                    // Any communication type other than the three handled here throws, so the
                    // message is not processed.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleNotificationMessage(HeliosMessagePayload messagePayload, string localReferenceNumber,
            string messageLogId)
        {
            // Only EventName is read from the deserialized notification; any other event name
            // throws below.
            var notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);
            switch (notificationMessage.EventName)
            {
                case "NctsMessageSent":
                {
                    HandleSuccessfulRequest(localReferenceNumber, messageLogId);
                    return;
                }

                case "NctsMessageNotSent":
                {
                    ProcessRequestError(localReferenceNumber, messageLogId, messagePayload);
                    return;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleRequestSuccess(HeliosMessagePayload messagePayload, string messageLogId, string localReferenceNumber)
        {
            // With no HeliosMessageId, the log entry is left unchanged and only a warning is
            // written.
            if (messagePayload.HeliosMessageId != null)
            {
                Logger.Debug(x => x.Message("Updating Message log with ID: [{0}] with HeliosMessageID: [{1}] for NCTS Arrival with LRN: [{2}]", messageLogId, messagePayload.HeliosMessageId.Value, localReferenceNumber));
                UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messageLogId, messagePayload.HeliosMessageId.Value.ToString());
            }
            else
            {
                Logger.Warn(x => x.Message("Helios RequestSuccess message did not contain a HeliosMessageID for Message with LRN: [{0}]. This might be a problem when we attempt to correlate the notification which indicates that the message was either Sent or Not Sent to NCTS", localReferenceNumber));
            }
        }

        private void UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(string messageLogId, string heliosMessageId)
        {
            // Read-modify-write: the full log entry is fetched, one field is changed, and the
            // whole entry is sent back as a DTO.
            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);
            messageLog.OriginalMessageId = heliosMessageId;
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
            {
                MessageLog = MessageLogDtoMapper.ToDto(messageLog)
            });
        }

        private void HandleSuccessfulRequest(string localReferenceNumber, string messageId)
        {
            Logger.Debug(x => x.Message("Processing successful request message with MessageID: [{0}]. Updating Status of NCTS Unloading Remarks and movement with LRN: [{1}]", messageId, localReferenceNumber));
            // The log state is set before the unloading remarks are loaded, so if the load or
            // status update fails the log already reads "Submitted".
            UpdateMessageLogWithNewStatus(messageId, "Submitted");
            var nctsUnloadingRemarks = m_NctsServiceClient.GetNctsUnloadingRemarks(localReferenceNumber);
            // This fixed lookup Id selects the movement status used on success; it is resolved in
            // DoUpdateMovementStatus.
            DoUpdateMovementStatus(nctsUnloadingRemarks.Movement, Guid.Parse("D11F67D6-5A75-49F8-B451-9FC000871E5B"));
        }

        private void UpdateMessageLogWithNewStatus(string messageId, string status)
        {
            // Same read-modify-write pattern as the OriginalMessageId update, changing only State.
            var messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageId);
            messageLog.State = status;
            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
            {
                MessageLog = MessageLogDtoMapper.ToDto(messageLog)
            });
        }

        private void ProcessRequestError(string localReferenceNumber, string messageLogId, HeliosMessagePayload messagePayload)
        {
            // Reached both from a RequestError and from an "NctsMessageNotSent" notification.
            Logger.Error(x => x.Message("Processing unsuccessful request message with MessageID: [{0}]. Updating Status of NCTS Unloading Remarks and movement with LRN: [{1}]", messageLogId, localReferenceNumber));
            UpdateMessageLogWithNewStatus(messageLogId, "Communication Error");
            var nctsUnloadingRemarks = m_NctsServiceClient.GetNctsUnloadingRemarks(localReferenceNumber);
            // The error path uses a different fixed status lookup Id from the success path.
            DoUpdateMovementStatus(nctsUnloadingRemarks.Movement, Guid.Parse("EB160084-BB1B-4BC3-850E-9FC000873ABC"));

            // The communication-failure metadata takes precedence: when it is non-empty it is
            // processed and the not-sent reason is never read.
            var heliosCommunicationErrorResponse = messagePayload.GetMetaDataValue("ReasonForCommunicationFailure");

            if (!string.IsNullOrEmpty(heliosCommunicationErrorResponse))
            {
                ProcessCommunicationErrorContent(nctsUnloadingRemarks, heliosCommunicationErrorResponse);
                return;
            }

            // Checked only when no communication-failure content is present; if both are empty,
            // nothing is recorded beyond the state and status updates.
            var notSentReason =  messagePayload.GetMetaDataValue("ReasonForMessageNotSent");

            if (!string.IsNullOrEmpty(notSentReason))
            {
                // A single not-sent reason is sent as a one-element error list.
                InvokeNctsServiceToAddUnloadingRemarksErrors(nctsUnloadingRemarks, new List<string>{notSentReason});
            }
        }

        private void ProcessCommunicationErrorContent(INctsUnloadingRemarks nctsUnloadingRemarks,
            string communicationErrorContent)
        {
            var heliosCommunicationErrorResponse =
                JsonConvert.DeserializeObject<HeliosCommunicationErrorResponse>(communicationErrorContent);

            // Returns without recording anything if deserialization gave null, or the response
            // status or its error list is null or empty.
            if (heliosCommunicationErrorResponse?.ResponseStatus?.Errors == null ||
                !heliosCommunicationErrorResponse.ResponseStatus.Errors.Any())
            {
                return;
            }

            // Each error contributes its Message text, in order, as one entry of the list sent to
            // the NCTS service.
            InvokeNctsServiceToAddUnloadingRemarksErrors(nctsUnloadingRemarks,
                heliosCommunicationErrorResponse.ResponseStatus.Errors.Select(x => x.Message).ToList());
        }

        private void InvokeNctsServiceToAddUnloadingRemarksErrors(INctsUnloadingRemarks nctsUnloadingRemarks, List<string> errors)
        {
            try
            {
                // The unloading remarks are sent as an entity identifier obtained from the domain
                // entities provider.
                m_NctsServiceClient.AddUnloadingRemarksError(
                    m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsUnloadingRemarks), errors);
            }
            catch (Exception ex)
            {
                Logger.Error(x =>
                    x.Message(
                        "An unexpected exception occurred when attempting to invoke NCTS service to add error details for UnloadingRemarksID: [{0}]",
                        nctsUnloadingRemarks.Id). Exception(ex));
                // The exception is logged with the unloading remarks Id and rethrown, so the
                // caller sees the failure; by then the log state and movement status have already
                // been updated.
                throw;
            }
        }

        private void DoUpdateMovementStatus(INctsMovement movement, Guid nctsMovementStatusId)
        {
            // The status is fetched with a filter string that formats the Guid into "Id = '{0}'".
            // The lookup entity is then sent with the movement's entity identifier.
            var nctsMovementStatus = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", nctsMovementStatusId);
            m_NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(movement), nctsMovementStatus);
        }
    }
}
