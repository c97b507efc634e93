/*
 * Handles messages coming back from the Helios gateway for exports and routes each one by its
 * communication type. Gateway responses and errors update the message log state and, for OLE query
 * actions, the status of CDS offline export declarations. Event messages trigger a fetch request
 * on the outbound queue, and notifications go to a processor chosen by response type or by a UK
 * control override read from UkCtrlOverride.json at construction. All processing runs under one
 * lock, and any failure is logged and recorded as a new "MPE Failure" message log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Mpe.Exports.Contracts;
using CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor;
using CYRETIX.Sequoia.Mpe.Exports.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Exports
{
    /// <summary>
    /// Takes the service clients lazily from the factory and keeps the override codes and the
    /// outbound queue for its whole lifetime.
    /// </summary>
    public class ExportInboundMessageService : CYRETIX.Sequoia.Mpe.Contracts.IExportInboundMessageService
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IExportMessageNotificationProcessorFactory m_ExportMessageNotificationProcessorFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Lock object that makes ProcessInboundMessage handle one payload at a time on a given
        /// instance.
        /// </summary>
        private readonly object m_AutoReprocessSyncObject;
        /// <summary>
        /// Stays null until MessageLogServiceClient is first read.
        /// </summary>
        private IMessageLogServiceClient m_MessageLogServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly MessageQueueWrapper<HeliosMessagePayload> m_HeliosOutboundMessageQueue;
        /// <summary>
        /// Stays null until CdsDeclarationServiceClient is first read.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Override entries read from UkCtrlOverride.json; left null when the file is absent, and
        /// GetUkctrlOverrideNameFromUkctrlErrorCode then finds no overrides.
        /// </summary>
        private readonly List<UkCtlCodes> m_UkCtlCodesList; 

        private IMessageLogServiceClient MessageLogServiceClient
        {
            get
            {
                // The first read asks the factory for a client and stores it; later reads return
                // the stored client.
                return m_MessageLogServiceClient
                       ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>());
            }
        }


        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // Created and cached on first use in the same way as the message log client.
                return m_CdsDeclarationServiceClient
                    ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportInboundMessageService"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="xmlSerialization">The xml serialisation object.</param>
        /// <param name="exportMessageNotificationProcessorFactory">The export message notification processor factory</param>
        /// <param name="domainEntitiesProvider">The domain entities provider</param>
        public ExportInboundMessageService(IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization, IExportMessageNotificationProcessorFactory exportMessageNotificationProcessorFactory, IDomainEntitiesProvider domainEntitiesProvider, IFileSystemFactory fileSystemFactory)
        {
            m_AutoReprocessSyncObject = new object();
            m_ServiceClientFactory = serviceClientFactory;
            m_XmlSerialization = xmlSerialization;
            m_ExportMessageNotificationProcessorFactory = exportMessageNotificationProcessorFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The outbound queue is opened here, so GetExportMessageNotification can post to the
            // queue named by the HeliosGatewayOutBound setting without any further setup.
            m_HeliosOutboundMessageQueue = MessageQueueWrapper<HeliosMessagePayload>
                .CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);

            // read the json file that houses the ukctrl named error and their respective overriding operations. 
            try
            {
                // The path is built from the process's current working directory, so the file is
                // looked up wherever the host was started from.
                var ukCtrlOverrideFile = fileSystemFactory.GetFileWrapper(System.IO.Path.Combine(Environment.CurrentDirectory, "UkCtrlOverride.json"));

                if (!ukCtrlOverrideFile.Exists)
                {
                    Logger.Warn("Unable to locate file UkCtrlOverride.json. This may result in unexpected behaviour when finalising an expected declaration");
                    // A missing file is not fatal: the constructor returns with the override list
                    // still null, so notifications are routed only by their response type.
                    return;
                }

                // Deserialises the file's JSON array into override entries, each with a code, a
                // description and an override operation.
                m_UkCtlCodesList = JsonConvert.DeserializeObject<List<UkCtlCodes>>(ukCtrlOverrideFile.ReadAllText());
                
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when attemting to read from or deserialise from, file [UkCtrlOverride.json]")
                    .Exception(ex));
                // Read or parse failures are rethrown, so the service cannot be constructed when
                // the file exists but is unreadable or malformed.
                throw;
            }
        }

        /// <summary>
        ///  Processes the inbound message.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        public void ProcessInboundMessage(HeliosMessagePayload messagePayload)
        {
            try
            {

                // Holding the lock across the whole dispatch also covers the lazy client creation
                // and the outbound sends done along the way.
                lock (m_AutoReprocessSyncObject)
                {
                    Logger.Debug(x => x.Message("A message has arrived"));

                    switch (messagePayload.CommunicationType)
                    {
                        case MessageCommunicationType.Response:
                            ProcessRequestSuccess(messagePayload);
                            break;
                        case MessageCommunicationType.Error:
                            ProcessRequestError(messagePayload);
                            break;
                        case MessageCommunicationType.Event:
                            // Event payloads carry a NotificationMessage envelope whose inner
                            // Message string is itself JSON, and GetExportMessageNotification
                            // deserialises it again.
                            var eventMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);
                            switch (eventMessage.EventName)
                            {
                                case "ExportMessageReceived":
                                    GetExportMessageNotification(eventMessage.Message);
                                    break;
                                default:
                                    // Any other event name throws; the catch below logs it and
                                    // records an "MPE Failure" message log.
                                    throw new UnexpectedHeliosEventNameException(
                                        string.Format("Event name: {0} is not an expected event type.",
                                                      eventMessage.EventName));
                            }
                            break;
                        case MessageCommunicationType.Notification:
                            ProcessNotification(messagePayload);
                            break;
                        default:
                            // Communication types without a case, Request among them, end up here
                            // and are recorded as failures by the catch.
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to process a response message")
                    .Exception(ex));
                // Records the failed payload as a new message log; if that call also fails,
                // CreateMessageLog rethrows and the exception leaves this method.
                CreateMessageLog(messagePayload, "MPE Failure", "MPE Failure");
            }
        }

        private void ProcessNotification(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("About to process Export notification from Helios"));

            // Only the inner ResponseMessage is kept, but the raw MessageContent is still passed
            // to the processor below.
            var responseMessage =
                JsonConvert.DeserializeObject<ExportNotificationMessageResponse>(messagePayload.MessageContent)
                    .ResponseMessage;
            // When there is no Nack, errorResponses is null and the override lookup is skipped.
            var errorResponses = responseMessage.Nack?.Errors;
            UkCtlCodes ukctrlErrorCode = null;

            if (errorResponses != null && errorResponses.Any())
            {
                // now see if any of the errors returned are in the ukCtrlOverride.json file
                ukctrlErrorCode = GetUkctrlOverrideNameFromUkctrlErrorCode(errorResponses);

                // if we found an error, then we need to force the call to move towards finalisation
                if (ukctrlErrorCode != null)
                {
                    // An override operation of "AssociationSucceeded" is only reported as sending
                    // a closure; any other value is reported as finalising. The wording is for the
                    // log line only.
                    var nextAction = ukctrlErrorCode.OverrideOperation.Equals("AssociationSucceeded")
                        ? "send a closure message regardless"
                        : "update Sequoia to Finalised";
                    Logger.Debug(x => x.Message(string.Format("Response contains error [{0}] '{1}'. In this instance we still need to {2}",
                                    ukctrlErrorCode.Code, ukctrlErrorCode.Description, nextAction)));
                }
            }
            

            // A matched override replaces the response type as the key for choosing a processor,
            // so a nacked response can still be handled as a success path. With no match the
            // notification's own ResponseType is used.
            var operatingType = ukctrlErrorCode?.OverrideOperation ?? responseMessage.ResponseType;

            // get the correct processor based on the component type
            Logger.Debug(x => x.Message("Resolving export notification from processor factory to get processor for type: [{0}]", operatingType));
            m_ExportMessageNotificationProcessorFactory.GetProcessor(operatingType)
                .ProcessExportNotification(responseMessage, messagePayload.MessageContent);
        }

        /// <summary>
        /// Returns the first override whose code appears as a substring of an error message, or
        /// null when there are no overrides or no match.
        /// </summary>
        private UkCtlCodes GetUkctrlOverrideNameFromUkctrlErrorCode(List<string> errorMessages)
        {
            if (m_UkCtlCodesList == null)
            {
                return null;
            }

            // Error messages are checked in order, and within each message the override list is
            // searched in file order. With errors ["A1 text", "B2 text"] and codes [B2, A1], the
            // first message matches A1, so A1 is returned even though B2 comes first in the file.
            foreach (var errorMessage in errorMessages)
            {
                // Entries with a null code are skipped so that Contains is never called with null.
                var ukCtlCode = m_UkCtlCodesList.FirstOrDefault(x => x.Code != null && errorMessage.Contains(x.Code));
                if (ukCtlCode != null)
                {
                    Logger.Debug(x => x.Message("Error code: [0] found in the UkCtrlOverride.json file.", ukCtlCode.Code));
                    return ukCtlCode;
                }
            }

            return null;
        }
             
        /// <summary>
        /// Gets the export message notification and asks the gateway for the unread message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void GetExportMessageNotification(string message)
        {
             Logger.Debug(x => x.Message("Received a notification from Helios to indicate that there are unread messages."));

            // The inner message gives the identifier and type of the unread message held by the
            // gateway.
            var exportMessageNotification = JsonConvert.DeserializeObject<ExportMessageNotification>(message);
                    // call gateway to GetMessage for this message id
            Logger.Debug(x => x.Message("Invoking Helios Gateway to fetch unread notification message for Export message notification with MessageID: [{0}] and MessageType: [{1}]", exportMessageNotification.MessageIdentifier, exportMessageNotification.MessageType));

            // The outbound request has no MessageContent; the gateway is expected to use
            // HeliosMessageId and the GetMessageByType type to fetch the message, and its reply
            // arrives later as another inbound payload.
            var newMessagePayload = new HeliosMessagePayload()
            {
                CommunicationType = MessageCommunicationType.Request,
                MessageAction = "GetExportMessageNotification",
                HeliosMessageId = exportMessageNotification.MessageIdentifier,
                MessageType = HeliosMessageType.GetMessageByType
            };
            m_HeliosOutboundMessageQueue.Send(newMessagePayload);
        }

        /// <summary>
        /// Processes the success response.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        private void ProcessRequestSuccess(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("The Helios gateway successfully processed the request to send message with action: [{0}] and content: [{1}]", messagePayload.MessageAction, messagePayload.MessageContent));

            // The "MessageId" metadata links this gateway response to the message log entry of the
            // original outbound request.
            var messageId = messagePayload.GetMetaDataValue("MessageId");
            if (!string.IsNullOrEmpty(messageId))
            {
                Logger.Debug(x => x.Message("Updating message log to indicate that a message failure occurred with action: [{0}] and content: [{1}]", messagePayload.MessageAction, messagePayload.MessageContent));
                // On success the log entry's state becomes "Transmitted".
                UpdateMessageLogWithNewStatus(messageId, "Transmitted");
            }
            else
            {
                Logger.Error(x => x.Message("Could not obtain ID of message log to update to failure status for message action: [{0}] and content: [{1}]", messagePayload.MessageAction, messagePayload.MessageContent));
            }

            // The two action checks are independent; a batch action updates every declaration in
            // the batch, and a single query action updates one declaration identified by metadata.
            if (messagePayload.MessageAction == "SendOleQueryBatch")
            {
                ProcessOleQueryBatchSuccess(messagePayload);
            }

            if (messagePayload.MessageAction == "SendOleQuery")
            {
                // This status id is the same one given to batch declarations in
                // ProcessOleQueryBatchSuccess, so single and batch successes end in the same
                // declaration status.
                UpdateCdsOfflineExportDeclarationStatus(messagePayload, new Guid("071ECCA4-7BB2-4747-B490-A8A5009ABBD8"));
            }
        }

        private void ProcessOleQueryBatchSuccess(HeliosMessagePayload messagePayload)
        {
            // The gateway's HTTP response body, kept in metadata, lists the UCR and Helios message
            // id of each query in the batch.
            var exportQueriesResponse = JsonConvert.DeserializeObject<ExportQueriesResponse>(messagePayload.GetMetaDataValue("HttpResponseContent"));
            var oleQueryBatch = messagePayload.GetMetaDataValue("OleQueryBatch");
            var  messageLogIdDictionary = new Dictionary<string, Guid>();
            // Without "OleQueryBatch" metadata the dictionary stays empty, so every declaration is
            // still updated but none gets its Helios message id set.
            if (!string.IsNullOrEmpty((oleQueryBatch)))
            {
                messageLogIdDictionary = JsonConvert.DeserializeObject <Dictionary<string, Guid>>(oleQueryBatch);
            }

            if (messagePayload.MessageAction == "SendOleQueryBatch")
            {
                UpdateCdsOfflineBatchExportDeclarationStatus(exportQueriesResponse, new Guid("071ECCA4-7BB2-4747-B490-A8A5009ABBD8"), messageLogIdDictionary);
            }
        }

        /// <summary>
        /// Updates the export declaration status.
        /// </summary>
        /// <param name="messageQueriesResponse"></param>
        /// <param name="statusId">The status id.</param>
        /// <param name="messageLogIdDictionary">Dictionary containing UCR and CDSMEssageLogId</param>
        private void UpdateCdsOfflineBatchExportDeclarationStatus(ExportQueriesResponse messageQueriesResponse, Guid statusId, Dictionary<string, Guid> messageLogIdDictionary)
        {
            // A response with no DUCR list is skipped as a whole, even if it has MUCR responses.
            if (messageQueriesResponse.DucrResponses == null)
            {
                return;
            }

            // Handles DUCR and MUCR responses in one loop; a null MUCR list is replaced by an
            // empty sequence. For 3 DUCR and 2 MUCR entries the loop runs 5 times, and with MUCR
            // null it runs 3 times.
            foreach (var exportQueryCorrelation in messageQueriesResponse.DucrResponses.Concat(messageQueriesResponse.MucrResponses ?? messageQueriesResponse.DucrResponses.Take(0)).ToList())
            {
                Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to GetCdsOfflineExportDeclaration for Offline Export declaration: [{0}]", exportQueryCorrelation.Ucr));
                var offlineExportDeclaration = CdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(exportQueryCorrelation.Ucr);

                // A UCR with no declaration is only warned about, and the loop goes on to the next
                // one.
                if (offlineExportDeclaration == null)
                {
                    Logger.Warn(x => x.Message("GetCdsOfflineExportDeclaration could not find declaration for Ucr: [{0}]", exportQueryCorrelation.Ucr));
                }
                else
                {
                    // The status is saved before the message log lookup, so a UCR missing from the
                    // dictionary still has its declaration status changed.
                    offlineExportDeclaration.DeclarationStatus.Id = statusId;
                    Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to update status to {0} for Offline Export declaration: [{1}]", statusId, exportQueryCorrelation.Ucr));
                    CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);
                    var messageLogId = GetMessageLogIdFromDictionary(exportQueryCorrelation.Ucr, messageLogIdDictionary);
                    if (messageLogId == null)
                    {
                        Logger.Warn(x => x.Message("Could not find CdsExportMessageLogId for Ucr: [{0}] in payload meta data", exportQueryCorrelation.Ucr));
                        // Only the Helios message id step is skipped for this UCR; the remaining
                        // correlations are still processed.
                        continue;
                    }

                    // Wraps the message log id from the batch metadata as an entity identifier for
                    // the offline export message it names.
                    var cdsOfflineExportMessageId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportMessage>(messageLogId.Value);
                    Logger.Debug(x => x.Message("Invoking CDS declaration service to set the helios message identifier on offline export message with ID: [{0}]", messageLogId.Value));
                    CdsDeclarationServiceClient.SetHeliosMessageIdOnOfflineExportMessage(cdsOfflineExportMessageId, exportQueryCorrelation.MessageId);
                }
            }
        }

        private Guid? GetMessageLogIdFromDictionary(string ucr, Dictionary<string, Guid> messageLogIdDictionary)
        {
            Guid messageLogId;
            // Returns null rather than throwing when the UCR has no entry.
            return messageLogIdDictionary.TryGetValue(ucr, out messageLogId) ? messageLogId : (Guid?)null;
        }

        /// <summary>
        /// Processes the error response.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        private void ProcessRequestError(HeliosMessagePayload messagePayload)
        {
            // Gateway errors are logged at error level with the action and content before any
            // state is changed.
            Logger.Error(x => x.Message("The Helios gateway did not process the request to send message with action: [{0}] and content: [{1}]", messagePayload.MessageAction, messagePayload.MessageContent));

            var messageId = messagePayload.GetMetaDataValue("MessageId");
            if (!string.IsNullOrEmpty(messageId))
            {
                Logger.Debug(x => x.Message("Updating message log to indicate that a message failure occurred with action: [{0}] and content: [{1}]", messagePayload.MessageAction, messagePayload.MessageContent));
                // On a gateway error the log entry's state becomes "Failed".
                UpdateMessageLogWithNewStatus(messageId, "Failed");
            }
            else
            {
                Logger.Error(x => x.Message("Could not obtain ID of message log to update to failure status for message action: [{0}] and content: [{1}]", messagePayload.MessageAction, messagePayload.MessageContent));
            }

            if (messagePayload.MessageAction == "SendOleQueryBatch")
            {
                ProcessOleQueryBatchError(messagePayload);
            }

            if (messagePayload.MessageAction == "SendOleQuery")
            {
                // Uses a different status id from the success path, the same one
                // ProcessOleQueryBatchError gives to batch declarations.
                UpdateCdsOfflineExportDeclarationStatus(messagePayload, new Guid("83499968-DB00-4BD9-9292-A8A5009ABBD9"));
            }

        }

        private void ProcessOleQueryBatchError(HeliosMessagePayload messagePayload)
        {
            var exportQueriesResponse = JsonConvert.DeserializeObject<ExportQueriesResponse>(messagePayload.GetMetaDataValue("HttpResponseContent"));
            var oleQueryBatch = messagePayload.GetMetaDataValue("OleQueryBatch");
            var messageLogIdDictionary = new Dictionary<string, Guid>();
            if (!string.IsNullOrEmpty((oleQueryBatch)))
            {
                // Same metadata handling as the success batch path: an empty or missing value
                // leaves the UCR lookup empty.
                messageLogIdDictionary = JsonConvert.DeserializeObject<Dictionary<string, Guid>>(oleQueryBatch);
            }
            // The batch error path calls the status update without checking the action again,
            // since ProcessRequestError only calls this method for "SendOleQueryBatch".
            UpdateCdsOfflineBatchExportDeclarationStatus(exportQueriesResponse, new Guid("83499968-DB00-4BD9-9292-A8A5009ABBD9"), messageLogIdDictionary);
        }

        /// <summary>
        /// Updates the export declaration status.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        /// <param name="statusId">The status id.</param>
        private void UpdateCdsOfflineExportDeclarationStatus(HeliosMessagePayload messagePayload, Guid statusId)
        {
            // The UCR comes from metadata under the key exactly as written here, so the sender
            // must use the same key.
            var uniqueConsignmentReference = messagePayload.GetMetaDataValue("UniqueConsignmentRefererence");
            Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to GetCdsOfflineExportDeclaration for Offline Export declaration: [{0}]", uniqueConsignmentReference));
            var offlineExportDeclaration = CdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(uniqueConsignmentReference);
            // There is no null check here; if no declaration is found this throws, and
            // ProcessInboundMessage records the payload as an "MPE Failure".
            offlineExportDeclaration.DeclarationStatus.Id = statusId;
            Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to update status to {0} for Offline Export declaration: [{1}]", statusId, uniqueConsignmentReference));
            CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);

            // The Helios id is linked only when the payload carries one; the status is saved
            // either way.
            if (messagePayload.HeliosMessageId.HasValue)
            {
                // Guid.Parse throws when "CdsMessageLogId" metadata is missing or not a GUID,
                // after the declaration status has already been saved.
                var cdsMessageLogId = Guid.Parse(messagePayload.GetMetaDataValue("CdsMessageLogId"));
                var offlineExportMessageId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportMessage>(cdsMessageLogId);

                Logger.Debug(x => x.Message("Invoking CDS declaration service to set the helios message identifier on offline export message with ID: [{0}]", cdsMessageLogId));
                CdsDeclarationServiceClient.SetHeliosMessageIdOnOfflineExportMessage(offlineExportMessageId, messagePayload.HeliosMessageId.Value);
            }
        }

        /// <summary>
        /// Updates the message log with the given status.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <param name="status">The current status</param>
        public void UpdateMessageLogWithNewStatus(string messageId, string status)
        {
            // Reads the current log entry, changes only its State and writes the whole entry back
            // as a DTO. It also runs outside the lock when called from outside this class.
            IMessageLog messageLog = MessageLogServiceClient.GetMessageByMessageId(messageId);
            messageLog.State = status;
            MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
            {
                MessageLog = MessageLogDtoMapper.ToDto(messageLog)
            });
        }


        /// <summary>
        /// Creates a new message log with the corresponding message.
        /// </summary>
        /// <param name="message">Message for logging.</param>
        /// <param name="state">The status.</param>
        /// <param name="messageType">The MessageType.</param>
        private void CreateMessageLog(HeliosMessagePayload message, string state, string messageType)
        {
            try
            {
                // One local timestamp is used for both SentOn and ModifiedOn, so a new entry shows
                // them as equal.
                var date = DateTime.Now;

                MessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                {
                    MessageLog = new MessageLogDto
                    {
                        Message = m_XmlSerialization.SerializeObjectToXml(message),
                        Direction = "IN",
                        Gateway = "Helios",
                        ProcessUri = string.Empty,
                        MessageType = messageType,
                        EntityType = null,
                        EntityId = null,
                        SentOn = date,
                        ModifiedOn = date,
                        State = state
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to create message log")
                    .Exception(ex));
                // Rethrown after logging, so a failure here leaves ProcessInboundMessage's catch
                // block as an exception.
                throw;
            }
        }
    }
}
