/*
 * Handles the replies to a cancellation request, choosing a path by the payload's communication
 * type. A RequestSuccess only records the message id carried in the payload on the outbound
 * message log entry, so a later notification can be matched to it. A notification carries an event
 * name. "NctsMessageSent" marks the log "Submitted cancellation" and moves the declaration and its
 * movement to one fixed pair of status ids, while "NctsMessageNotSent" takes the same error path
 * as a RequestError. That error path marks the log "Communication Error", applies a second status
 * pair and, when the metadata gives a reason, adds it as a declaration error.
 */
#region Using Directives

using System;
using System.Collections.Generic;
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

#endregion

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public class HeliosSendCancellationRequestResponseHandler : IHeliosRequestResponseHandler
    {
        /// <summary>
        /// Used only to resolve the movement status lookup entity from its id.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Turns domain entities into the identifiers that the service client calls expect.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly INctsServiceClient m_NctsServiceClient;
        private readonly IMessageLogServiceClient m_MessageLogServiceClient;

        /// <summary>
        /// Both service clients are resolved once here from the factory and reused for every
        /// message this instance handles.
        /// </summary>
        public HeliosSendCancellationRequestResponseHandler(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService  lookupService,
                                                            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_MessageLogServiceClient = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
        } 

        /// <summary>
        /// Shared by all instances and named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
         
        /// <summary>
        /// Both metadata values are read once and passed down. Any communication type other than
        /// the three handled ends in an ArgumentOutOfRangeException with no message.
        /// </summary>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            // This value is the message log key that GetMessageByMessageId is later called with,
            // not the id carried in the payload itself.
            string messageLogId = messagePayload.GetMetaDataValue("MessageId");
            string localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            switch (messagePayload.CommunicationType)
            {
                case MessageCommunicationType.RequestSuccess:
                    HandleRequestSuccess(messagePayload, messageLogId, localReferenceNumber);
                    break;
                case MessageCommunicationType.Notification:
                    HandleNotificationMessage(messagePayload, localReferenceNumber, messageLogId);
                    break;
                case MessageCommunicationType.RequestError:
                    ProcessRequestError(localReferenceNumber, messageLogId, messagePayload);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void HandleNotificationMessage(HeliosMessagePayload messagePayload, string localReferenceNumber, string messageLogId)
        {
            // The message content is JSON. Its EventName alone decides the path, and an unknown
            // event name throws.
            NotificationMessage notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);

            switch (notificationMessage.EventName)
            {
                case "NctsMessageSent":
                    HandleSuccessfulRequest(localReferenceNumber, messageLogId);
                    break;
                case "NctsMessageNotSent":
                    // The whole payload is passed so the error path can read
                    // ReasonForMessageNotSent from its metadata.
                    ProcessRequestError(localReferenceNumber, messageLogId, messagePayload);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }            
        }

        private void HandleRequestSuccess(HeliosMessagePayload messagePayload, string messageLogId, string localReferenceNumber)
        {
            // When the id is absent nothing is written and only a warning is logged, so the log's
            // OriginalMessageId keeps its earlier value.
            if (messagePayload.HeliosMessageId.HasValue)
            {
                Logger.Debug(x => x.Message("Updating Message log with ID: [{0}] with HeliosMessageID: [{1}] for NctsDeclaration with LRN: [{2}]", 
                    messageLogId, messagePayload.HeliosMessageId.Value, localReferenceNumber));

                UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(messageLogId, messagePayload.HeliosMessageId.Value.ToString());
            }
            else
            {
                 Logger.Warn(x => x.Message("Helios RequestSuccess message did not contain a HeliosMessageID for Message with LRN: [{0}]. This might be a problem when " +
                                            "we attempt to correlate the notification which indicates that the message was either Sent or Not Sent to NCTS", 
                                            localReferenceNumber));
            }     
        }

        private void UpdateOutboundMessageLogWithOrignalMessageIdProvidedByHelios(string messageLogId, string heliosMessageId)
        {
           // Read, modify, write: the whole entry is fetched, one property is changed, and the
           // full entry is sent back as a DTO.
           IMessageLog messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageLogId);

           messageLog.OriginalMessageId = heliosMessageId;

           m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
           {
               MessageLog = MessageLogDtoMapper.ToDto(messageLog)
           });
        }

        private void HandleSuccessfulRequest(string localReferenceNumber, string messageId)
        {
            Logger.Debug(x => x.Message("Processing successful request message with MessageID: [{0}]. Updating Status of NCTS Declaration and movement with LRN: [{1}]", messageId, localReferenceNumber));
          
            // The log is updated before the declaration is fetched, so if GetDeclaration or a
            // later call fails, the log already shows the new state.
            UpdateMessageLogWithNewStatus(messageId, "Submitted cancellation");
            INctsDeclaration nctsDeclaration = m_NctsServiceClient.GetDeclaration(localReferenceNumber);
            // By parameter order, the first id goes to the declaration status and the second to
            // the movement status.
            DoUpdateDeclarationAndAssociatedMovement(nctsDeclaration, Guid.Parse("25D113CC-25CE-4390-BC7E-9F8E00A875A4"), Guid.Parse("45E2C87B-F063-4B19-BCFC-9FC00084C6C3"));
        }

        private void UpdateMessageLogWithNewStatus(string messageId, string status)
        {
            IMessageLog messageLog = m_MessageLogServiceClient.GetMessageByMessageId(messageId);

            // Only State is replaced. The other fields go back exactly as they were fetched.
            messageLog.State = status;

            m_MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
            {
                MessageLog = MessageLogDtoMapper.ToDto(messageLog)
            });
        }

        private void ProcessRequestError(string localReferenceNumber, string messageLogId, HeliosMessagePayload messagePayload)
        {
            Logger.Error(x => x.Message("Processing unsuccessful request message with MessageID: [{0}]. Updating Status of NCTS Declaration and movement with LRN: [{1}]", messageLogId, localReferenceNumber));
         
            // Same order as the success path: log state first, then the declaration and movement
            // statuses with a different id pair.
            UpdateMessageLogWithNewStatus(messageLogId, "Communication Error");
            INctsDeclaration nctsDeclaration = m_NctsServiceClient.GetDeclaration(localReferenceNumber);
            DoUpdateDeclarationAndAssociatedMovement(nctsDeclaration, Guid.Parse("77409020-B5C5-45DA-B177-9F8E00A8A192"), Guid.Parse("34BB43B6-3750-455D-96EE-9FC00084F0B2"));

            string reasonForMessageNotSent = messagePayload.GetMetaDataValue("ReasonForMessageNotSent");

            // A missing or empty reason skips adding errors, but the statuses above have already
            // been changed either way.
            if (!string.IsNullOrEmpty(reasonForMessageNotSent))
            {
                InvokeNctsServiceToAddDeclarationErrors(nctsDeclaration, new List<string> { reasonForMessageNotSent });
            }          
        }

        /// <summary>
        /// The list is passed straight through. The error path only ever builds it with a single
        /// reason.
        /// </summary>
        private void InvokeNctsServiceToAddDeclarationErrors(INctsDeclaration nctsDeclaration, List<string> errors)
        {
            try
            {
                m_NctsServiceClient.AddDeclarationError(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsDeclaration), errors);
            }
            catch (Exception ex)
            {
                // The failure is logged with the declaration Id, then rethrown with the original
                // stack trace. The caller still sees it, after the status updates have already
                // been made.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke NCTS service to add error details for DeclarationID: [{0}]", 
                                           nctsDeclaration.Id).Exception(ex));
                throw;
            }
        }

        private void DoUpdateDeclarationAndAssociatedMovement(INctsDeclaration nctsDeclaration, Guid nctsDeclarationStatusId, Guid nctsMovementStatusId)
        {
            // The identifier is computed once here and reused for the final AfterDeclarationSaved
            // call.
            IEntityIdentifier declarationEntityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsDeclaration);
            m_NctsServiceClient.UpdateNctsDeclarationStatus(declarationEntityIdentifier, nctsDeclarationStatusId);

            // The movement status must be passed as a lookup entity, found by formatting the id
            // into the "Id = '{0}'" filter. The declaration status, by contrast, is passed as the
            // bare id.
            INctsStatusLookup statusLookup = m_LookupService.GetSingleLookup<INctsStatusLookup>("Id = '{0}'", nctsMovementStatusId);
            m_NctsServiceClient.UpdateNctsMovementStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(nctsDeclaration.NctsMovement), statusLookup);
            // Runs last, after both the declaration status and the movement status have been
            // updated.
            m_NctsServiceClient.AfterDeclarationSaved(declarationEntityIdentifier);
        }
    }
}
