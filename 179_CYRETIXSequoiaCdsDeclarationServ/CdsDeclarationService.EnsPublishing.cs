/*
 * Runs three side tasks as fire-and-forget work on the .NET thread pool: logging an outgoing
 * Helios message, publishing an ENS declaration status update, and publishing a job-links update
 * for the job linked to a safety and security declaration. Each method queues its work and returns
 * at once, so the caller neither waits for the queued call nor sees it fail. The caller's
 * credential is passed in and used inside the work item. Every exception raised there is caught
 * and logged as a warning.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    // the class attributes stand once, in CdsDeclarationService.cs
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// entityId may be null. It and entityType are stored as given, which ties the log entry to
        /// a record.
        /// </summary>
        private void CreateMessageLog(string messageType, ICredential currentUserCredential, string gateway, string messagePayload, string messageState, Guid? entityId, string entityType)
        {
            // Queueing means the log is written after this method returns. The inner try/catch
            // matters because an unhandled exception on a thread-pool thread ends the process.
            ThreadPool.QueueUserWorkItem(obj =>
            {
                try
                {
                    Logger.Debug(x => x.Message("Invoking message lo to create message log for message type: [{0}]", messageType));
                    // A single timestamp is taken so that SentOn, CreatedOn and ModifiedOn are
                    // identical.
                    DateTime now = DateTime.Now;
                    // A fresh client is obtained for each work item and given the caller's
                    // credential. A null credential gives a null UserId through the
                    // null-conditional below.
                    IMessageLogServiceClient messageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();
                    ((IServiceClient)messageLogServiceClient).Credential = currentUserCredential;
                    // ProcessUri is "helios\gbdeclaration\" (21 characters) plus the message type,
                    // passed through TruncateString with a limit of 50. A message type longer than
                    // 29 characters therefore pushes it past that limit.
                    CreateMessageLogResponse response = messageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                    {
                        MessageLog = new MessageLogDto
                        {
                            Gateway = gateway,
                            Message = messagePayload,
                            ProcessUri = TruncateString(string.Format("helios\\gbdeclaration\\{0}", messageType), 50),
                            MessageType = messageType,
                            Direction = "OUT",
                            State = messageState,
                            UserId = currentUserCredential?.UserId,
                            EntityId = entityId,
                            EntityType = entityType,
                            SentOn = now,
                            CreatedOn = now,
                            ModifiedOn = now
                        }
                    });

                    // A null response, a null MessageLog or a null MessageId all yield null here,
                    // and that is logged as a failure rather than thrown.
                    int? messageId = response?.MessageLog?.MessageId;
                    if (messageId.HasValue)
                    {
                        Logger.Debug(x => x.Message("Created message log successfully with MessageID: [{0}]", messageId.Value));
                    }
                    else
                    {
                        Logger.Warn(x => x.Message("Failed to created message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));
                    }
                }
                catch (Exception e)
                {
                    // The warning carries the full payload and the exception. Nothing is rethrown,
                    // so the caller is never told.
                    Logger.Warn(x => x.Message("An unexpected error occurred when attempting to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload).Exception(e));
                }
            });
        }

        /// <summary>
        /// The declaration is read on the pool thread when the work runs, so changes the caller
        /// makes after queueing can appear in the event.
        /// </summary>
        private void PublishEnsDeclarationUpdatedEvent(ISafetyAndSecurityDeclarationData declaration, string statusDescription, ICredential credential)
        {
            ThreadPool.QueueUserWorkItem(obj =>
            {
                try
                {
                    Logger.Debug(x => x.Message(string.Format("Publishing ensDeclarationStatusUpdate event for LRN: {0}", declaration.LocalReferenceNumber)));
                    // The status text comes from the caller's statusDescription, not from the
                    // declaration.
                    EnsDeclarationUpdatedEventInternalPayload payload = new EnsDeclarationUpdatedEventInternalPayload
                    {
                        LocalReferenceNumber = declaration.LocalReferenceNumber,
                        MovementReferenceNumber = declaration.MovementReferenceNumber,
                        Status = statusDescription,
                        StatusDateTime = declaration.StatusDateTime,
                        TraderReference = declaration.TraderReference
                    };
                    // PopulatePayloadFromLinkedJob receives the payload and the credential before
                    // serialization, so anything it sets is published.
                    PopulatePayloadFromLinkedJob(declaration, payload, credential);
                    // The synchronous publish blocks only the pool thread. The XML-serialized
                    // payload is sent to the multicast recipient under the
                    // ensDeclarationUpdateNotification operation.
                    PublisherService.PublishMessageSync(new PublicationMessage
                    {
                        Sender = "CdsDeclarationService",
                        Recepient = "multicast",
                        Content = m_XmlSerialization.SerializeObjectToXml(payload),
                        EventOperation = "ensDeclarationUpdateNotification"
                    });
                }
                catch (Exception)
                {
                    // Unlike the other handlers here, this warning does not attach the exception;
                    // only the LRN is logged.
                    Logger.Warn(x => x.Message(string.Format("An unexpected error occured publishing a status update event for LRN: {0}", declaration.LocalReferenceNumber)));
                }
            });
        }

        private void PublishJobLinksUpdate(IEntityIdentifier declarationIdentifier, ICredential credential)
        {
            ThreadPool.QueueUserWorkItem(obj =>
            {
                try
                {
                    // The null check runs inside the work item, so the method still queues work
                    // and then returns silently.
                    if (declarationIdentifier == null)
                    {
                        return;
                    }

                    IJobServiceClient jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    ((IServiceClient)jobServiceClient).Credential = credential;
                    // A null job identifier means no linked job. That case is logged at debug
                    // level and ends the work without publishing.
                    IEntityIdentifier jobIdentifier = jobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(declarationIdentifier);
                    if (jobIdentifier == null)
                    {
                        Logger.Debug(string.Format("No job linked to declaration with ID matching: [{0}] found. No need to publish JobLinksUpdate message", declarationIdentifier.Id));
                        return;
                    }

                    Logger.Debug(x => x.Message(string.Format("About to publish job links update message for JobID: [{0}]", jobIdentifier.Id)));
                    // The event is published against the job identifier rather than the
                    // declaration identifier.
                    PublishPubSubMessage(jobIdentifier, "jobLinksUpdate");
                }
                catch (Exception e)
                {
                    Logger.Warn(x => x.Message("An unexpected error occurred whist attempting to publish a joblinksupdate event. This exception will be swallowed as there is no longer a caller waiting to handle the exception. This error will not have prevented the status of the Safety and Security declaration from being updated, and if the job is reloaded, the correct status will be shown").Exception(e));
                }
            });
        }
    }
}
