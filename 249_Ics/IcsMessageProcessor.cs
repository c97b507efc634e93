/*
 * Turns ICS declaration send, cancel and additional-information requests into JSON payloads and
 * posts them to an outbound Helios gateway queue. Each operation reads the caller's credential
 * from the current OperationContext, looks up the user name, builds the payload and its metadata,
 * moves the local declaration to a "submitting" status, and then posts to the queue. Moving the
 * status also publishes a status notification and expires a user notification. Send and cancel
 * first write an outbound message log, and its id travels as metadata; additional information
 * reuses the message id from the request. Service clients are created on first use and kept in
 * fields for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Mpe.Ics.Helios_Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.FaultContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ics;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using Newtonsoft.Json;
using HeliosAdditionalInformation = CYRETIX.Sequoia.Mpe.Ics.Helios_Contracts.HeliosAdditionalInformation;
using HeliosIcsAdditionalInformationResponse = CYRETIX.Sequoia.Mpe.Ics.Helios_Contracts.HeliosIcsAdditionalInformationResponse;
using CreateMessageLogResponse = CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts.CreateMessageLogResponse;
using MessageLogDto = CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto.MessageLogDto;
using ExceptionAspect = CYRETIX.Sequoia.Service.Common.FaultHandling.ExceptionAspect;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    /// <summary>
    /// PerCall gives every request a fresh instance, so the cached service clients are never shared
    /// between requests. This includes the declaration client, which carries the caller's
    /// credential.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class IcsMessageProcessor : IIcsMessageProcessingService
    {
        /// <summary>
        /// One logger is shared by all instances, keyed by the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Null until MessageLogService is first read; the property fills and caches it.
        /// </summary>
        private IMessageLogServiceClient m_MessageLogServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Null until IcsDeclarationService is first read; once created it keeps the credential
        /// captured at that moment.
        /// </summary>
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;

        /// <summary>
        /// Set in the constructor. Every public operation ends by sending its payload here.
        /// </summary>
        private readonly MessageQueueWrapper<Common.Domain.Events.HeliosMessagePayload> m_OutboundMessageQueue;

        /// <summary>
        /// Null until UserService is first read.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;

        /// <summary>
        /// Null until PublisherService is first read.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;

        private IPublisherServiceClient PublisherService
        {
            // Unlike the other clients, this one is constructed directly instead of coming from
            // the injected factory.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        private IMessageLogServiceClient MessageLogService
        {
            // Created through the factory on first use, then reused for the rest of the request.
            get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        private IIcsDeclarationServiceClient IcsDeclarationService
        {
            get
            {
                // The credential is attached only when the client is created. The first read must
                // therefore happen inside a service operation, where OperationContext.Current
                // holds the caller's headers.
                if (m_IcsDeclarationServiceClient == null)
                {
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                    m_IcsDeclarationServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }

                return m_IcsDeclarationServiceClient;
            }
        }

        private IUserServiceClient UserService
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        /// <summary>
        /// The three dependencies are stored as given. The outbound queue is opened here, so it is
        /// opened once for every request.
        /// </summary>
        public IcsMessageProcessor(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;

            // The target queue comes from the HeliosGatewayOutBound application setting.
            m_OutboundMessageQueue = MessageQueueWrapper<Common.Domain.Events.HeliosMessagePayload>.CreatePostingQueue(Properties.Settings.Default.HeliosGatewayOutBound);
        }

        #region Implementation of IIcsMessageProcessingService

        /// <summary>
        /// Runs without an ambient transaction, while the cancel operation requires one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [ExceptionAspect]
        public SendImportControlSystemDeclarationResponse SendImportControlSystemDeclaration(SendImportControlSystemDeclarationRequest request)
        {
            string localReferenceNumber = request.LocalReferenceNumber;

            Logger.Debug(x => x.Message(
                "Processing request to send Import Control System declaration for LRN: [{0}]",
                localReferenceNumber));

            // When the request has no credential, both UserId and Username are null, and
            // SubmittedBy is serialised as null in the payload and metadata.
            UserDetail userDetail = GetUserDetail();

            string messagePayload =
                JsonConvert.SerializeObject(new HeliosImportControlSystemDeclaration
                {
                    SubmittedBy         = userDetail.Username,
                    LocalReferenceNumber = localReferenceNumber,
                }); 
            
            // Returns null if the log could not be written. In that case the MessageId metadata
            // below is left out, but the message is still sent.
            int? messageId = CreateMessageLog(messagePayload, @"importcontrolsystem\send", "SendIcsDeclaration", userDetail.UserId);

            Common.Domain.Events.HeliosMessagePayload heliosMessagePayload = new Common.Domain.Events.HeliosMessagePayload
            {
                CommunicationType = Common.Domain.Enum.MessageCommunicationType.Outbound,
                MessageType = Common.Domain.Enum.HeliosMessageType.CDS,
                MessageAction = "SendImportControlSystemDeclaration",
                MessageContent = messagePayload
            };

            // RequestKey repeats MessageAction, so the operation name also appears among the
            // metadata values.
            heliosMessagePayload.AddMetaDataValue("RequestKey", "SendImportControlSystemDeclaration");
            heliosMessagePayload.AddMetaDataValue("LocalReferenceNumber", localReferenceNumber);
            heliosMessagePayload.AddMetaDataValue("SubmittedBy", userDetail.Username);

            // Only a successfully created log id is forwarded. For example, id 42 becomes the
            // string "42".
            if (messageId.HasValue)
            {
                heliosMessagePayload.AddMetaDataValue("MessageId", ((int)messageId).ToString());
            }

            // The status moves to SubmittingDeclaration before the queue send. A failure inside
            // this call is only logged, so the send still happens.
            UpdateLocalDeclarationAndNotifyOfStatusUpdate(request.LocalReferenceNumber, IcsDeclarationStatus.SubmittingDeclaration);

            Logger.Debug(x => x.Message(
                                   "About to send Import Control System declaration message to Helios gateway for message payload: {0}{1}",
                                   Environment.NewLine,
                                   messagePayload));

            // Posting is the last step with side effects. An exception here leaves the log entry
            // and the status change already in place.
            m_OutboundMessageQueue.Send(heliosMessagePayload);

            // The response carries no data; it only tells the caller the message was queued.
            return new SendImportControlSystemDeclarationResponse();
        }

        /// <summary>
        /// Requires an ambient transaction, unlike the send operation.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [ExceptionAspect]
        public CancelImportControlSystemDeclarationResponse CancelImportControlSystemDeclaration(CancelImportControlSystemDeclarationRequest request)
        {
            string localReferenceNumber = request.LocalReferenceNumber;

            Logger.Debug(x => x.Message(
                   "Processing request to send Import Control System declaration for LRN: [{0}]",
                   localReferenceNumber));

            // Same credential and user lookup as the send operation; the name may be null when no
            // credential is present.
            UserDetail userDetail = GetUserDetail();

            string messagePayload =
                JsonConvert.SerializeObject(new HeliosImportControlSystemDeclarationCancellation
                {
                    LocalReferenceNumber = localReferenceNumber,
                    SubmittedBy = userDetail.Username
                });

            // Uses the cancel path-like message type and the "CancelIcsDeclaration" process name.
            // As with sending, a null id just drops the MessageId metadata.
            int? messageId = CreateMessageLog(messagePayload, @"importcontrolsystem\cancel", "CancelIcsDeclaration", userDetail.UserId);

            Common.Domain.Events.HeliosMessagePayload heliosMessagePayload = new Common.Domain.Events.HeliosMessagePayload
            {
                CommunicationType = Common.Domain.Enum.MessageCommunicationType.Outbound,
                MessageType = Common.Domain.Enum.HeliosMessageType.CDS,
                MessageAction = "CancelImportControlSystemDeclaration",
                MessageContent = messagePayload
            };

            heliosMessagePayload.AddMetaDataValue("RequestKey", "CancelImportControlSystemDeclaration");
            heliosMessagePayload.AddMetaDataValue("LocalReferenceNumber", localReferenceNumber);
            heliosMessagePayload.AddMetaDataValue("SubmittedBy", userDetail.Username);

            if (messageId.HasValue)
            {
                heliosMessagePayload.AddMetaDataValue("MessageId", ((int)messageId).ToString());
            }

            // CancellationSubmitting is recorded locally and published before the cancellation is
            // queued.
            UpdateLocalDeclarationAndNotifyOfStatusUpdate(
                request.LocalReferenceNumber,
                IcsDeclarationStatus.CancellationSubmitting);

            Logger.Debug(x => x.Message(
                                   "About to send Import Control System Cancellation message to Helios gateway for message payload: {0}{1}",
                                   Environment.NewLine,
                                   messagePayload));

            // The cancellation message goes to the same outbound queue as declarations;
            // MessageAction tells them apart.
            m_OutboundMessageQueue.Send(heliosMessagePayload);

            return new CancelImportControlSystemDeclarationResponse();
        }

        /// <summary>
        /// The user id comes from the request credential. The user service is called only when an
        /// id exists, and that call is not wrapped in a try. A user-service failure therefore ends
        /// the operation before any log, status change or send.
        /// </summary>
        private UserDetail GetUserDetail()
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var userId = credential?.UserId;
            string userName = null;

            if (userId.HasValue)
            {
                userName = UserService.GetUserInformationById(userId.Value).UserName;
            }

            return new UserDetail(userId, userName);
        }

        /// <summary>
        /// Writes an outbound log entry for the gateway and returns its id, or null. Any exception
        /// is caught and logged as a warning, so a logging failure never stops a send. At the call
        /// sites, messageType receives the path-like string and processUri the short operation
        /// name.
        /// </summary>
        private int? CreateMessageLog(string messagePayload, string messageType, string processUri, Guid? userId)
        {
            Logger.Debug(x => x.Message(
                                   "Invoking Message Log Service to create message log for message type: [{0}] with content: {1}{2}",
                                   messageType,
                                   Environment.NewLine,
                                   messagePayload));

            int? messageId = null;

            try
            {
                // One timestamp, taken in local time, fills CreatedOn, SentOn and ModifiedOn so
                // the three values match exactly.
                DateTime now = System.DateTime.Now;

                CreateMessageLogResponse createMessageLogResponse = MessageLogService.CreateMessageLog(new CreateMessageLogRequest
                {
                    MessageLog =
                        new MessageLogDto
                        {
                            CreatedOn = now,
                            Gateway = "Helios",
                            Message = messagePayload,
                            ProcessUri = processUri,
                            MessageType = messageType,
                            Direction = "OUT",
                            SentOn = now,
                            State = "Transmitting",
                            UserId = userId,
                            ModifiedOn = now
                        }
                });

                // A null response, or a response without a MessageLog, yields null instead of
                // throwing; that case is handled by the warning branch.
                messageId = createMessageLogResponse?.MessageLog?.MessageId;

                if (messageId.HasValue)
                {
                    Logger.Debug(x => x.Message(
                                           "Created message log successfully with MessageID: [{0}]",
                                           messageId.Value));
                }
                else
                {
                    Logger.Warn(x => x.Message(
                                       "Failed to created message log for message type: [{0}] with content: {1}{2}",
                                       messageType,
                                       Environment.NewLine,
                                       messagePayload));
                }
            }
            catch (Exception e)
            {
                // Swallowed on purpose. The caller receives null and continues without a
                // MessageId.
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload).Exception(e));
            }

            return messageId;
        }

        /// <summary>
        /// Returns null when the request headers carry no credential, logging this at debug level.
        /// Callers must cope with the null.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            ICredential credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }
            return credential;
        }

        /// <summary>
        /// Pairs the caller's id and user name. Either may be null when no credential was supplied.
        /// </summary>
        private class UserDetail
        {
            public Guid? UserId { get; set; }

            public string Username { get; set; }

            public UserDetail(Guid? userId, string username)
            {
                UserId = userId;
                Username = username;
            }
        }

        /// <summary>
        /// Fetches the stored query for the LRN and message id, rejects it if missing or invalid,
        /// and then builds the payload. Unlike send and cancel, no message log is written; the
        /// message id supplied in the request is forwarded as metadata.
        /// </summary>
        public SendImportControlSystemAdditionalInformationResponse SendImportControlSystemAdditionalInformation(
            SendImportControlSystemAdditionalInformationRequest request)
        {
            string messagePayload;

            // This is often the first read of IcsDeclarationService in the request, so the client
            // is created here with the caller's credential.
            IIcsAdditionalInformationQuery additionalInformation = IcsDeclarationService.GetAdditionalInformationQuery(request.LocalReferenceNumber, request.MessageId);

            if (additionalInformation == null)
            {
                // Thrown before anything is logged, updated or queued.
                throw new InvalidOperationException(
                    $"Additional information does not exist for LRN: [{request.LocalReferenceNumber}] and Message ID: [{request.MessageId}]");
            }

            // Throws a validation fault on any error, so an invalid query never changes the
            // declaration status.
            ValidateAdditionalInformationQuery(additionalInformation);

            UserDetail userDetail = GetUserDetail();

            messagePayload = ConstructAdditionalInformationRequestPayload(
                additionalInformation,
                userDetail.Username);

            Common.Domain.Events.HeliosMessagePayload heliosMessagePayload = new Common.Domain.Events.HeliosMessagePayload
            {
                CommunicationType = Common.Domain.Enum.MessageCommunicationType.Outbound,
                MessageType = Common.Domain.Enum.HeliosMessageType.CDS,
                MessageAction = "SendImportControlSystemAdditionalInformation",
                MessageContent = messagePayload
            };

            heliosMessagePayload.AddMetaDataValue("RequestKey", "SendImportControlSystemAdditionalInformation");
            heliosMessagePayload.AddMetaDataValue("LocalReferenceNumber", request.LocalReferenceNumber);
            // Always added, because the id comes from the request rather than from a newly created
            // log.
            heliosMessagePayload.AddMetaDataValue("MessageId", request.MessageId.ToString());
            heliosMessagePayload.AddMetaDataValue("SubmittedBy", userDetail.Username);

            // Lists each stored document once per document group for the gateway. Items without a
            // DocumentIdentifier are dropped, and the rest are grouped by identifier Id, keeping
            // the first item's file name. Example: a document whose items point at id A with
            // "a.pdf" and "b.pdf", and at id B with "c.pdf", gives (a.pdf, A) and (c.pdf, B).
            // Grouping happens inside each document, so an id reused under two documents appears
            // twice.
            if (additionalInformation.Documents != null && additionalInformation.Documents.Any())
            {
                List<DocumentDetail> documentDetails = additionalInformation.Documents
                    .SelectMany(x =>
                                    x.AdditionalInformation
                                        .Where(y => y.DocumentIdentifier != null)
                                        .GroupBy(y => y.DocumentIdentifier.Id))
                    .Select(ai => new DocumentDetail(ai.First().FileName, ai.Key)).ToList();

                // The key is added only when at least one identifier survived. The value is a JSON
                // array of objects with Filename and DocumentStoreId.
                if (documentDetails.Any())
                {
                    heliosMessagePayload.AddMetaDataValue(
                        "DocumentIdentifiers",
                        JsonConvert.SerializeObject(documentDetails));
                }
            }

            // The status moves to InformationResponseSubmitting before the message is queued; a
            // failure here is only logged.
            UpdateLocalDeclarationAndNotifyOfStatusUpdate(
                request.LocalReferenceNumber,
                IcsDeclarationStatus.InformationResponseSubmitting);

            Logger.Debug(x => x.Message(
                                   "About to send Import Control System additional information message to Helios gateway for message payload: {0}{1}",
                                   Environment.NewLine,
                                   messagePayload));

            m_OutboundMessageQueue.Send(heliosMessagePayload);

            return new SendImportControlSystemAdditionalInformationResponse();
        }

        /// <summary>
        /// Immutable pair serialised into the DocumentIdentifiers metadata. Its public getters
        /// become the JSON property names.
        /// </summary>
        private class DocumentDetail
        {
            public string Filename { get; }
            public Guid DocumentStoreId { get; }

            public DocumentDetail(string filename, Guid documentStoreId)
            {
                Filename = filename;
                DocumentStoreId = documentStoreId;
            }
        }

        /// <summary>
        /// Treats two details as equal when their DocumentStoreId values match.
        /// </summary>
        private class DocumentDetailEqualityComparer : IEqualityComparer<DocumentDetail>
        {
            public bool Equals(DocumentDetail x, DocumentDetail y)
            {
                return x.DocumentStoreId == y.DocumentStoreId;
            }

            public int GetHashCode(DocumentDetail obj)
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Sets the local declaration to statusCode, reads it back, publishes a status event, and
        /// expires the related user notification, in that order. Every exception is caught and
        /// logged as a warning, so callers always continue. A failure midway keeps the earlier
        /// steps; for example, the status may be updated while no notification is published.
        /// </summary>
        private void UpdateLocalDeclarationAndNotifyOfStatusUpdate(string localReferenceNumber, int statusCode)
        {
            try
            {
                //Setup declaration status properties
                DateTime statusDateTime = System.DateTime.Now;

                Logger.Debug(x => x.Message(
                                       "Invoking ICS declaration service to update local Import Control System to status code [{0}] for LRN: [{1}]",
                                       statusCode,
                                       localReferenceNumber));

                //Update local ICS declaration status
                IcsDeclarationService.UpdateIcsDeclarationLocally(localReferenceNumber,
                                                                  null,
                                                                  statusCode,
                                                                  statusDateTime);

                Logger.Debug(x => x.Message(
                                       "Getting local ICS declaration for LRN: [{0}]",
                                       localReferenceNumber));

                // Read after the update so that DeclarationStatusDescription matches the new code.
                // If this returns null, the next statement throws and ends in the warning branch.
                IIcsDeclaration declarationDetail = IcsDeclarationService.GetLocallyStoredIcsDeclaration(localReferenceNumber);

                // There is no message log or message name to report, so those fields are sent as
                // null. The status code and date are the values just written.
                var ics2EnsDeclarationUpdateNotificationPayload = new Common.Domain.Events.IcsDeclarationStatusUpdateEventPayload
                {
                    LocalReferenceNumber       = declarationDetail.LocalReferenceNumber,
                    MovementReferenceNumber    = declarationDetail.MovementReferenceNumber,
                    MessageLogIdentifier       = null,
                    MessageName                = null,
                    Status                     = declarationDetail.DeclarationStatusDescription,
                    StatusCode                 = statusCode,
                    StatusDate                 = statusDateTime
                };

                Logger.Debug(x => x.Message(
                                       "Publishing ics2EnsDeclarationUpdateNotification for LRN: [{0}]",
                                       localReferenceNumber));

                //Publish notification
                PublisherService.PublishMessageAsync("MPE Service",
                                                     "multicast",
                                                     m_XmlSerialization.SerializeObjectToXml(ics2EnsDeclarationUpdateNotificationPayload),
                                                     "ics2EnsDeclarationUpdateNotification");

                // Uses the declaration Id read back above, so it runs only if the read and the
                // publish did not throw.
                UserService.ExpireNotification(declarationDetail.Id);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message(
                                     "Attempt to update local ICS declaration with LRN [{0}] to status code {1} failed",
                                     localReferenceNumber,
                                     statusCode).Exception(e));
            }
        }


        #endregion

        /// <summary>
        /// Validates the whole query at Error level for commit. Any error becomes a typed
        /// FaultException carrying every error message, so the caller gets the full list at once.
        /// An empty result means the query passes and execution continues.
        /// </summary>
        private static void ValidateAdditionalInformationQuery(IIcsAdditionalInformationQuery additionalInformation)
        {
            ValidationContext validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode  = ValidationMode.UpToSpecifiedLevel,
                ValidationType  = ValidationType.Commit
            };

            IList<IValidationError> validationResult = additionalInformation.Validate(validationContext).ToList();

            if (validationResult.Any())
            {
                throw new FaultException<IcsAdditionalInformationValidationFault>(
                    new IcsAdditionalInformationValidationFault
                    {
                        ValidationErrors = validationResult.Select(x => x.ErrorMessage).ToList()
                    },
                    new FaultReason("Additional information is not valid to process"));
            }
        }

        /// <summary>
        /// Wraps the flattened response list and the submitter's name into one JSON object. A null
        /// user name is serialised as null.
        /// </summary>
        private string ConstructAdditionalInformationRequestPayload(IIcsAdditionalInformationQuery additionalInformation, string userDetailUsername)
        {
            var payload = JsonConvert.SerializeObject(new HeliosAdditionalInformation
            {
                SubmittedBy           = userDetailUsername,
                AdditionalInformation = ConstructAdditionalInformationList(additionalInformation).ToArray()
            });

            return payload;
        }

        /// <summary>
        /// Builds one response entry for each amendment, then each document, then each
        /// clarification, in that order. Each entry fills only the array matching its kind.
        /// Amendments, Documents and Clarifications are enumerated directly, so each must be
        /// non-null here. Example: one amendment with two items, one document with one item and no
        /// clarifications gives two entries. The first has an Amendments array of length 2; the
        /// second has a Documents array of length 1.
        /// </summary>
        private static List<HeliosIcsAdditionalInformationResponse> ConstructAdditionalInformationList(IIcsAdditionalInformationQuery additionalInformation)
        {
            var additionalInformationList = new List<HeliosIcsAdditionalInformationResponse>();

            additionalInformationList.AddRange(additionalInformation.Amendments.Select(
                                                   amendment => new HeliosIcsAdditionalInformationResponse
                                                   {
                                                       Reference = amendment.Reference,
                                                       Amendments = amendment.AdditionalInformation.Select(additionalInfo =>
                                                                                           new HeliosAmendmentAdditionalInformation
                                                                                           {
                                                                                               AdditionalText = additionalInfo.UserAdditionalText,
                                                                                               ResponseCode = additionalInfo.ResponseCode
                                                                                           }).ToArray()
                                                   }));

            // Document entries also carry each item's FileName; amendment and clarification
            // entries carry only the text and response code.
            additionalInformationList.AddRange(additionalInformation.Documents.Select(
                                                   document => new HeliosIcsAdditionalInformationResponse
                                                   {
                                                       Reference = document.Reference,
                                                       Documents = document.AdditionalInformation.Select(additionalInfo =>
                                                                                          new HeliosDocumentAdditionalInformation
                                                                                          {
                                                                                              AdditionalText = additionalInfo.UserAdditionalText,
                                                                                              FileName = additionalInfo.FileName,
                                                                                              ResponseCode = additionalInfo.ResponseCode
                                                                                          }).ToArray()
                                                   }));

            additionalInformationList.AddRange(additionalInformation.Clarifications.Select(
                                                   clarification => new HeliosIcsAdditionalInformationResponse
                                                   {
                                                       Reference = clarification.Reference,
                                                       Clarifications = clarification.AdditionalInformation.Select(additionalInfo =>
                                                                                              new HeliosClarificationAdditionalInformation
                                                                                              {
                                                                                                  AdditionalText = additionalInfo.UserAdditionalText,
                                                                                                  ResponseCode = additionalInfo.ResponseCode
                                                                                              }).ToArray()
                                                   }));

            return additionalInformationList;
        }
    }
}
