/*
 * Routes each inbound gateway payload by its communication type and, for notifications, by the
 * event name carried in the JSON content, running the whole dispatch for a payload under one
 * instance lock. Unread-message notifications are filtered against a recently-processed cache and
 * turned into fetch requests posted to the outbound queue. The fetched content returns later as
 * NotificationResponse payloads, which are routed by their MessageAction. Sent and not-sent
 * notifications update declaration status through the declaration service, using either a status
 * lookup Id chosen from the latest CUSDEC-family message or a numeric status code parsed from the
 * notification. Service clients and factories are created on first use and then reused, and
 * message logging and report generation are queued to the thread pool outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Mpe.Cds.Constants;
using CYRETIX.Sequoia.Mpe.Cds.Contracts;
using CYRETIX.Sequoia.Mpe.Cds.DuplicateMessageDetection;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators;
using CYRETIX.Sequoia.Mpe.Cds.Properties;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Mappers.Cds;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Thread = System.Threading.Thread;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    /// <summary>
    /// The lock field is per instance, so calls are serialised only when they go through the same
    /// instance.
    /// </summary>
    public class CdsInboundMessageService : ICdsInboundMessageService
    {
        /// <summary>
        /// One logger is shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Held for the whole dispatch in ProcessInboundMessage, so one payload is handled at a
        /// time per instance; work queued to the thread pool from inside the lock runs outside it.
        /// </summary>
        private readonly object m_AutoReprocessSyncObject = new object();

        /// <summary>
        /// Backing field for the lazy CdsDeclarationService property below; it is not readonly
        /// because it is filled on first read.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IXmlSerialization m_XmlSerialization;

        private readonly ICdsNotificationMessageProcessorFactory m_NotificationMessageProcessorFactory;

        /// <summary>
        /// Consulted once per unread message id: a true result from
        /// CheckCacheForRecentlyProcessedMessageAndStore makes the id be skipped with a warning,
        /// and a false result leads to a fetch request being queued.
        /// </summary>
        private readonly IRecentlyProcessedMessagesCache m_RecentlyProcessedMessagesCache;
        /// <summary>
        /// Runs message-log creation and safety and security report generation off the calling
        /// thread.
        /// </summary>
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Creates the client through the client factory on the first read and returns the stored
        /// instance on every later read.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationService => m_CdsDeclarationService ?? (m_CdsDeclarationService = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
        private IMessageLogServiceClient m_MessageLogService;

        private IMessageLogServiceClient MessageLogService => m_MessageLogService ?? (m_MessageLogService = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>());
        private IPublisherServiceClient m_PublisherService;

        /// <summary>
        /// Unlike the other clients, this one is built directly with new rather than through the
        /// client factory or the container.
        /// </summary>
        private IPublisherServiceClient PublisherService => m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());
        private IHeliosRequestSuccessFactory m_HeliosRequestSuccessFactory;

        /// <summary>
        /// Resolved from the Unity container on first use; it picks the handler for RequestSuccess
        /// payloads by MessageAction.
        /// </summary>
        private IHeliosRequestSuccessFactory HeliosRequestSuccessFactory => m_HeliosRequestSuccessFactory ?? (m_HeliosRequestSuccessFactory = m_UnityContainer.Resolve<IHeliosRequestSuccessFactory>());

        private IHeliosRequestErrorFactory m_HeliosRequestErrorFactory;

        /// <summary>
        /// Resolved from the Unity container on first use; it picks the handler for RequestError
        /// payloads by MessageAction.
        /// </summary>
        private IHeliosRequestErrorFactory HeliosRequestErrorFactory => m_HeliosRequestErrorFactory ?? (m_HeliosRequestErrorFactory = m_UnityContainer.Resolve<IHeliosRequestErrorFactory>());
        /// <summary>
        /// Posting queue that receives every fetch request this class builds: unread CDS messages,
        /// unread safety and security messages, and final supplementary reports.
        /// </summary>
        private readonly MessageQueueWrapper<HeliosMessagePayload> m_OutboundMessageQueue;
        private IToastNotificationCreatorFactory m_ToastNotificationCreatorFactory;
        private CYRETIX.Sequoia.Server.Client.UserService.IUserServiceClient m_UserServiceClient;
        /// <summary>
        /// User service client, resolved from the container on first use and used to find the
        /// submitting user and deliver the toast.
        /// </summary>
        private CYRETIX.Sequoia.Server.Client.UserService.IUserServiceClient UserServiceClient => m_UserServiceClient ?? (m_UserServiceClient = m_UnityContainer.Resolve<CYRETIX.Sequoia.Server.Client.UserService.IUserServiceClient>());
        private CYRETIX.Sequoia.Server.Client.ReferenceDataService.IReferenceDataServiceClient m_ReferenceDataServiceClient;
        /// <summary>
        /// Reference data client, created through the client factory on first use and used to draw
        /// the next message id serial.
        /// </summary>
        private CYRETIX.Sequoia.Server.Client.ReferenceDataService.IReferenceDataServiceClient ReferenceDataServiceClient => m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.ReferenceDataService.IReferenceDataServiceClient>());

        /// <summary>
        /// Same lazy pattern as the expression-bodied properties above, written out in full: the
        /// factory is resolved from the container only when a toast is first needed.
        /// </summary>
        private IToastNotificationCreatorFactory ToastNotificationCreatorFactory
        {
            get
            {
                if (m_ToastNotificationCreatorFactory == null)
                {
                    m_ToastNotificationCreatorFactory = m_UnityContainer.Resolve<IToastNotificationCreatorFactory>();
                }
                return m_ToastNotificationCreatorFactory;
            }
        }

        /// <summary>
        /// Stores the dependencies and leaves every service client and factory property unset until
        /// its first use.
        /// </summary>
        public CdsInboundMessageService(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer, IXmlSerialization xmlSerialization,
            ICdsNotificationMessageProcessorFactory notificationMessageProcessorFactory, IRecentlyProcessedMessagesCache recentlyProcessedMessagesCache,
            IThreadPoolWrapper threadPoolWrapper)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_XmlSerialization = xmlSerialization;
            m_NotificationMessageProcessorFactory = notificationMessageProcessorFactory;
            m_RecentlyProcessedMessagesCache = recentlyProcessedMessagesCache;
            m_ThreadPoolWrapper = threadPoolWrapper;
            // The outbound queue is the only collaborator built during construction, taken from
            // the configured outbound gateway setting.
            m_OutboundMessageQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
        }

        /// <summary>
        /// Processes the message response.
        /// </summary>
        /// <param name="messagePayload">The message payload.</param>
        public void ProcessInboundMessage(HeliosMessagePayload messagePayload)
        {
            // Every exception from dispatch, including an unknown event name, ends in the catch
            // below: it is logged and not rethrown, so the caller never sees the failure.
            try
            {
                lock (m_AutoReprocessSyncObject)
                {
                    Logger.Debug(x => x.Message("A message has arrived"));
                    // A communication type not listed in the switch matches no case and the
                    // payload is dropped without a log entry at this level.
                    var responseType = messagePayload.CommunicationType;

                    switch (responseType)
                    {
                        case MessageCommunicationType.RequestSuccess:

                            ProcessSuccessfulRequestMessage(messagePayload);
                            break;

                        case MessageCommunicationType.RequestError:

                            ProcessRequestError(messagePayload);
                            break;

                        case MessageCommunicationType.Notification:

                            // The content is a JSON wrapper with an EventName and a Message; the
                            // Message is itself a JSON string that the chosen handler parses again
                            // into its own type.
                            var deserialisedNotificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);
                            // Event names are matched with C# string switch semantics, so the
                            // comparison is exact and case-sensitive.
                            switch (deserialisedNotificationMessage.EventName)
                            {
                                case "GbDeclarationResponseReceived":

                                    GetNotifications(deserialisedNotificationMessage.Message);
                                    break;

                                case "GbDeclarationRequestSent":

                                    ProcessSentNotification(deserialisedNotificationMessage.Message);
                                    break;

                                case "GbDeclarationRequestNotSent":

                                    ProcessErrorNotification(deserialisedNotificationMessage.Message);
                                    break;

                                case "GbDeclarationFileUploadNotification":

                                    ProcessGbDeclarationFileUploadNotification(deserialisedNotificationMessage.Message);
                                    break;
                                case "FinalSupplementaryDeclarationReportReady":
                                    // This handler gets the whole payload, not only the inner
                                    // message, because it copies the UserIds metadata onto the
                                    // report request.
                                    ProcessFinalSupplementaryDeclarationReportReady(deserialisedNotificationMessage, messagePayload);
                                    break;

                                case "SafetyAndSecurityDeclarationResponseReceived":

                                    GetSafetyAndSecurityNotifications(deserialisedNotificationMessage.Message);
                                    break;

                                case "SafetyAndSecurityDeclarationRequestSent":

                                    ProcessSafetyAndSecurityDeclarationSentNotification(deserialisedNotificationMessage.Message);
                                    break;

                                case "SafetyAndSecurityDeclarationRequestNotSent":

                                    ProcessSafetyAndSecurityDeclarationErrorNotification(deserialisedNotificationMessage.Message);
                                    break;

                                default:

                                    // Thrown inside the lock; the outer catch logs it, so an
                                    // unknown event name stops only the current payload.
                                    throw new UnexpectedHeliosEventNameException(string.Format("Event name: {0} is not an expected event type.", deserialisedNotificationMessage.EventName));
                            }

                            break;

                        case MessageCommunicationType.NotificationResponse:

                            // These payloads are the replies to fetch requests this class queued
                            // earlier, told apart by the MessageAction copied onto the request.
                            ProcessNotificationMessage(messagePayload);
                            break;
                    }
                }

                // Logged only after the lock is released and only when dispatch finished without
                // an exception.
                Logger.Debug(x => x.Message("Finished processing message."));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to process a response message").Exception(ex));
            }
        }

        /// <summary>
        /// Gets the safety and security notifications.
        /// </summary>
        /// <param name="message">The message.</param>
        private void GetSafetyAndSecurityNotifications(string message)
        {
            Logger.Debug(x => x.Message($"Received a notification from Helios to indicate that there are unread SafetyAndSecurity messages."));

            // Each id in MessageLogIdentifiers is checked and handled on its own, so a batch of
            // three ids where one was seen recently produces two fetch requests.
            var deserialisedUnreadMessage = JsonConvert.DeserializeObject<UnreadSafetyAndSecurityMessage>(message);
            foreach (var messageId in deserialisedUnreadMessage.MessageLogIdentifiers)
            {
                //check if processed
                if (m_RecentlyProcessedMessagesCache.CheckCacheForRecentlyProcessedMessageAndStore(messageId))
                {
                    Logger.Warn(x => x.Message("Message with MessageID: [{0}] has already been processed within the last minute, therefore we will ignore this message", messageId));
                }
                else
                {
                    Logger.Debug(x => x.Message("Invoking Helios Gateway to fetch unread notification message for SafetyAndSecurity Declaration with LRN: [{0}] with MessageID: [{1}]", deserialisedUnreadMessage.LocalReferenceNumber, messageId));
                    // The MessageAction set here is the one ProcessNotificationMessage later uses
                    // to send the reply to ProcessSafetyAndSecurityDeclarationResponseMessage,
                    // which reads the LocalReferenceNumber from the metadata added below.
                    var payload = new HeliosMessagePayload
                    {
                        CommunicationType = MessageCommunicationType.Notification,
                        MessageAction = "GetSafetyAndSecurityMessageByLrnAndId",
                        HeliosMessageId = messageId,
                        MessageType = HeliosMessageType.SafetyAndSecurity
                    };
                    payload.AddMetaDataValue("LocalReferenceNumber", deserialisedUnreadMessage.LocalReferenceNumber);
                    // One queue message is posted per unread id that was not skipped.
                    m_OutboundMessageQueue.Send(payload);
                }
            }
        }

        /// <summary>
        /// Processes the safety and security declaration error notification.
        /// </summary>
        /// <param name="notificationMessage">The notification message.</param>
        private void ProcessSafetyAndSecurityDeclarationErrorNotification(string notificationMessage)
        {
            // Local time zone handling makes parsed dates come out in local time before
            // StatusDateTimeUtc is passed to the update.
            var requestNotSent = JsonConvert.DeserializeObject<SafetyAndSecurityRequestNotSent>(notificationMessage,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local });
            Logger.Error(x => x.Message("A Notification was received from Helios to indicate that a request was not sent for LRN: [{0}] for the following reason: [{1}].", requestNotSent.LocalReferenceNumber, requestNotSent.Reason));

            var localReferenceNumber = requestNotSent.LocalReferenceNumber;
            // The declaration is looked up before anything else; when none is stored for the LRN,
            // the method warns and returns without any update.
            var localDeclarationDetail = CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclaration(localReferenceNumber);
            if (ReferenceEquals(localDeclarationDetail, null))
            {
                Logger.Warn(x => x.Message("An success notification was received for LRN: [{0}] but no Safety and Security declaration found in local database", localReferenceNumber));
                return;
            }

            int newDeclarationStatus;
            // The status code arrives as a string: for example "12" becomes 12 and the update goes
            // ahead, while null, empty or "12a" makes TryParse fail and the method return.
            if (!int.TryParse(requestNotSent.StatusCode, out newDeclarationStatus))
            {
                Logger.Warn(x => x.Message("The existing status code: [{0}] for LRN: [{1}] is null or invalid", requestNotSent.StatusCode, localReferenceNumber));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", newDeclarationStatus, localReferenceNumber));

                // No movement reference number is passed here. Update failures are logged as
                // warnings and swallowed, so they never reach the top-level catch.
                CdsDeclarationService.UpdateLocalSafetyAndSecurityDeclaration(localReferenceNumber, null, newDeclarationStatus, requestNotSent.StatusDateTimeUtc);
                
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to UpdateLocalSafetyAndSecurityDeclaration on CDS Declaration service for LRN: [{0}] "
                    + "on reciept of a request not sent notification", localReferenceNumber).Exception(ex));
            }
        }

        /// <summary>
        /// Processes the safety and security declaration sent notification.
        /// </summary>
        /// <param name="notificationMessage">The notification message.</param>
        private void ProcessSafetyAndSecurityDeclarationSentNotification(string notificationMessage)
        {
            // Mirrors the not-sent handler step for step and differs only in the notification type
            // it reads and in its log text.
            var requestSent = JsonConvert.DeserializeObject<SafetyAndSecurityRequestSent>(notificationMessage,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local });
            Logger.Debug(x => x.Message("A Notification was received from Helios to indicate that a request was sent for LRN: [{0}] ", requestSent.LocalReferenceNumber));

            var localReferenceNumber = requestSent.LocalReferenceNumber;

            var localDeclarationDetail = CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclaration(localReferenceNumber);
            if (ReferenceEquals(localDeclarationDetail, null))
            {
                Logger.Warn(x => x.Message("A success notification was received for LRN: [{0}] but no Safety and Security declaration found in local database", localReferenceNumber));
                return;
            }

            int newDeclarationStatus;
            // The same string-to-int rule applies: a missing or non-numeric status code ends
            // processing with a warning and no update.
            if (!int.TryParse(requestSent.StatusCode, out newDeclarationStatus))
            {
                Logger.Warn(x => x.Message("The existing status code: [{0}] for LRN: [{1}] is null or invalid. Unable to proceed with updating safety and security declaration", requestSent.StatusCode, localReferenceNumber));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", newDeclarationStatus, localReferenceNumber));

                CdsDeclarationService.UpdateLocalSafetyAndSecurityDeclaration(localReferenceNumber, null, newDeclarationStatus, requestSent.StatusDateTimeUtc);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to UpdateLocalSafetyAndSecurityDeclaration on CDS Declaration service for LRN: [{0}] "
                    + "on reciept of a request sent notification", localReferenceNumber).Exception(ex));
            }
            
        }

        /// <summary>
        /// Processes the final supplementary declaration report ready.
        /// </summary>
        /// <param name="deserialisedNotificationMessage">The deserialised notification message.</param>
        /// <param name="notificationPayload">The notification payload.</param>
        private void ProcessFinalSupplementaryDeclarationReportReady(NotificationMessage deserialisedNotificationMessage, HeliosMessagePayload notificationPayload)
        {
            // Only the LRN is taken from the notification; the report itself is not in it and is
            // requested with the payload built next.
            var notification = JsonConvert.DeserializeObject<HeliosFinalSupplementaryDeclarationReportReadyNotification>(deserialisedNotificationMessage.Message);

            var payload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Notification,
                MessageAction = "GetFinalSupplementaryDeclarationReport",
                MessageType = HeliosMessageType.Cds
            };
            payload.AddMetaDataValue("LocalReferenceNumber", notification.LocalReferenceNumber);
            // RequestKey is sent as metadata on the outbound request.
            payload.AddMetaDataValue("RequestKey", "GetFsdReport");

            // The waiting users' ids are copied across unchanged;
            // CacheAndNotifyUsersOfFinalSupplementaryReport reads UserIds from the response
            // payload's metadata to decide whom to notify.
            var userIds = notificationPayload.GetMetaDataValue("UserIds");
            payload.AddMetaDataValue("UserIds", userIds);

            m_OutboundMessageQueue.Send(payload);
        }

        /// <summary>
        /// Processes the notification message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ProcessNotificationMessage(HeliosMessagePayload message)
        {
            // Routing is by MessageAction: safety and security fetch replies, final supplementary
            // report replies, and document uploads each have their own handler, and any other
            // action, including the GetMessageByLrnAndId replies, is treated as a CDS declaration
            // message.
            Logger.Debug(x => x.Message("About to process Helios message payload"));

            if (message.MessageAction == "GetSafetyAndSecurityMessageByLrnAndId")
            {
                ProcessSafetyAndSecurityDeclarationResponseMessage(message);
            }
            else if (message.MessageAction == "GetFinalSupplementaryDeclarationReport")
            {
                Logger.Debug(x=>x.Message("Notification received relating to a final supplementary report"));
                CacheAndNotifyUsersOfFinalSupplementaryReport(message);
            }
            else
            {
                // Checked before the CDS parse below because upload content is read as a
                // FileUploadNotification, not as an unread-message object.
                if (message.MessageAction == "UploadCdsDeclarationDocument")
                {
                    Logger.Debug(x=>x.Message("Notification received relating to a document upload. Processing file upload notification message"));
                    ProcessDocumentUploadNotificationResponseMessage(message);
                    return;
                }

                // The LRN comes from the payload metadata and overrides whatever the mapped
                // notification held.
                ICdsMessageNotification messageNotification = GetCdsMessageNotificationFromJson(message.MessageContent, message.GetMetaDataValue("LocalReferenceNumber"));

                Logger.Debug(x=>x.Message("Notification received relating to a CDS declaration. Processing CDS declaration notification message"));
                ProcessCdsNotificationResponseMessage(message, messageNotification);
            }
        }

        /// <summary>
        /// Processes the safety and security declaration response message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ProcessSafetyAndSecurityDeclarationResponseMessage(HeliosMessagePayload message)
        {
            // The LRN is the metadata value that GetSafetyAndSecurityNotifications put on the
            // fetch request.
            string localReferenceNumber = message.GetMetaDataValue("LocalReferenceNumber");

            var declarationDetail = CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclaration(localReferenceNumber);

            // The message log is queued before the null check, so the inbound message is logged
            // even when no local declaration exists; in that case the log carries no entity type
            // or id.
            CreateMessageLog(message, declarationDetail);

            if (declarationDetail == null)
            {
                Logger.Warn(x => x.Message("An success notification was received for LRN: [{0}] but no Safety and Security declaration found in local database", localReferenceNumber));
                return;
            }

            // Uses the helper that returns null for blank or unparsable content instead of
            // throwing, so bad content ends here with an error log.
            var unreadMessage = DeserializeObject<HeliosUnreadSafetyAndSecurityMessageObject>(message.MessageContent);
            if (unreadMessage?.Notification == null)
            {
                Logger.Error(x => x.Message("Failed to deserialise safety and security notification for LRN: [{0}]", localReferenceNumber));
                return;
            }
            // The status time is read from the section that matches the notification's message
            // type, and may be null.
            var statusDateTime = FetchStatusDateTimeFromNotification(unreadMessage.Notification);
            Logger.Debug(x => x.Message("Updating declaration status to [{0}], status datetime: [{1}], MRN:[{2}] for Declaration with LRN: [{3}]", unreadMessage.Notification.StatusCode, statusDateTime, unreadMessage.Notification.MovementReferenceNumber, localReferenceNumber));

            try
            {
                // A failed update is logged as a warning and swallowed, so report generation below
                // is still attempted.
                CdsDeclarationService.UpdateLocalSafetyAndSecurityDeclaration(localReferenceNumber, unreadMessage.Notification.MovementReferenceNumber, unreadMessage.Notification.StatusCode, statusDateTime);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to UpdateLocalSafetyAndSecurityDeclaration on CDS Declaration service for LRN: [{0}]", localReferenceNumber).Exception(ex));
            }

            // Called whatever the update's outcome; the helper decides from the message type
            // whether a report is needed.
            GenerateSafetyAndSecurityReport(localReferenceNumber, unreadMessage.Notification.MessageType);
        }

        /// <summary>
        /// Only the message types CC328A and CC304A queue a report; any other type returns without
        /// doing anything.
        /// </summary>
        private void GenerateSafetyAndSecurityReport(string localReferenceNumber, string messageType)
        {
            if (messageType == "CC328A" || messageType == "CC304A")
            {
                // The report runs on a pool thread outside the instance lock, capturing only the
                // LRN; the work item's state argument is unused.
                m_ThreadPoolWrapper.QueueUserWorkItem((obj) =>
                {
                    try
                    {
                        CdsDeclarationService.GenerateSafetyAndSecurityReport(localReferenceNumber, false);
                    }
                    catch (Exception ex)
                    {
                        // Catching here keeps a failure inside the work item, since in .NET an
                        // unhandled exception on a pool thread ends the process.
                        Logger.Error(x => x.Message("An unexpected exception occured causing the generate safety and security Report process to be aborted").Exception(ex));
                    }
                });
            }
        }

        /// <summary>
        /// Deserializes the object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str">The string.</param>
        /// <returns>Deserialized object or default if could not deserialize</returns>
        private T DeserializeObject<T>(string str) where T : class
        {
            // Null, empty or whitespace input returns null without logging.
            if (string.IsNullOrWhiteSpace(str))
            {
                return default(T);
            }

            try
            {
                // Uses the same local time zone handling as the safety and security notification
                // handlers.
                return JsonConvert.DeserializeObject<T>(str,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local });

            }
            catch
            {
                // Any parse failure is logged together with the raw input string and turned into a
                // null result.
                Logger.Error(x => x.Message("An error occurred while deserializing object of type {0}. String: {1}", typeof(T), str));
                return default(T);
            }
        }

        /// <summary>
        /// Creates the message log.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="declarationDetail">The declaration detail.</param>
        private void CreateMessageLog(HeliosMessagePayload message, SafetyAndSecurityDeclarationLocalDetail declarationDetail)
        {
            //log message async
            Logger.Debug(x => x.Message("Invoking thread pool to queue creation of message log for Safety and Security declaration"));
            // Creation is queued, so this method returns at once and a failed log is reported only
            // as a warning from the pool thread.
            m_ThreadPoolWrapper.QueueUserWorkItem(obj =>
            {
                try
                {
                    // The entity identifier is built only when a declaration was found; otherwise
                    // null is passed and the log's entity fields stay empty.
                    IEntityIdentifier declarationIdentifier = declarationDetail == null ? null : m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(declarationDetail.Id);
                    // Named arguments give this log a fixed state, message type and gateway type;
                    // in the C# literal the doubled backslash is a single backslash in the stored
                    // message type.
                    CreateMessageLog(message, declarationIdentifier, messageType: "ens\\notification", state: "Notification Received", gatewayType: "ENS");

                }
                catch (Exception ex)
                {
                    Logger.Warn(x => x.Message("An exception occurred while creating Safety and Security nessage log").Exception(ex));
                }
                
            });
        }

        /// <summary>
        /// Fetches the status date time from notification.
        /// </summary>
        /// <param name="messageNotification">The message notification.</param>
        /// <returns></returns>
        private static DateTime? FetchStatusDateTimeFromNotification(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationNotificationHeliosDto messageNotification)
        {
            // Stays null when the message type matches no case or when the matching section is
            // absent, through the null-conditional access.
            DateTime? result = null;

            // The switch is exact and case-sensitive, so "cc328a" matches no case and gives null.
            switch (messageNotification.MessageType)
            {
                case "CC328A":
                    result = messageNotification.Acceptance?.AcceptanceDateAndTime;
                    break;

                case "CC316A":
                    result = messageNotification.Rejection?.RejectionDateAndTime;
                    break;

                case "CC351A":
                    result = messageNotification.DoNotLoad?.NotificationDateAndTime;
                    break;

                case "CC304A":
                    result = messageNotification.AmendmentAcceptance?.AcceptanceDateAndTime;
                    break;

                case "CC305A":
                    result = messageNotification.AmendmentRejection?.RejectionDateAndTime;
                    break;
                case "ErrorResponse":
                    // An error response carries no date of its own here, so the local processing
                    // time is used.
                    result = DateTime.Now;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Caches the final supplementary report and notifies the waiting users.
        /// </summary>
        /// <param name="message">The message.</param>
        private void CacheAndNotifyUsersOfFinalSupplementaryReport(HeliosMessagePayload message)
        {
            // The LRN is the value that ProcessFinalSupplementaryDeclarationReportReady put into
            // the request metadata.
            var localReferenceNumber = message.GetMetaDataValue("LocalReferenceNumber");

            // The raw report content is cached for 14 days under the key
            // "FinalSupplementaryDeclarationReport_" followed by the LRN, for example
            // "FinalSupplementaryDeclarationReport_ABC123". It is cached before the user check, so
            // the report is stored even when nobody can be notified.
            m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>().Put(string.Format("FinalSupplementaryDeclarationReport_{0}", localReferenceNumber), message.MessageContent, TimeSpan.FromDays(14));

            var userIds = message.GetMetaDataValue("UserIds");

            // Missing or empty UserIds only skips the notification step; the report stays cached.
            if (string.IsNullOrEmpty(userIds))
            {
                Logger.Warn(x=>x.Message("Unable to notify waiting user(s) that the final supplementary declaration report is ready for FSD declaration with LRN: [{0}]", localReferenceNumber));
                return;
            }

            // UserIds holds a JSON array of GUIDs, the same string that was copied from the
            // original notification's metadata.
            var userIdList = JsonConvert.DeserializeObject<IList<Guid>>(userIds);
            foreach (var userId in userIdList)
            {
                Logger.Debug(x=>x.Message("Publishing pub sub event for UsedID: [{0}] ", userId));
                // One synchronous publish is sent per user, and the event name is formatted with
                // that user's id, so two users receive two separately named events.
                PublisherService.PublishMessageToUserSync("MessageProcessingEngine", userId.ToString(), localReferenceNumber, string.Format(PublisherServiceEventNames.FinalSupplementaryDeclarationReportReadyMessageName, userId));
            }
        }

        /// <summary>
        /// Processes the document upload notification response message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ProcessDocumentUploadNotificationResponseMessage(HeliosMessagePayload message)
        {
            Logger.Debug(x=>x.Message("About to process document upload notification response"));
            // Dates are parsed as UTC and then converted with ToLocalTime below, so the stored
            // status date is in server local time.
            var notification = JsonConvert.DeserializeObject<FileUploadNotification>(message.MessageContent,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });

            Logger.Debug(x=>x.Message("Updating upload status for LRN[{0}] where filename matches [{1}]", notification.LocalReferenceNumber, notification.FileName));
            // The numeric upload status code is cast directly to the document upload status enum.
            // The same update is made by ProcessGbDeclarationFileUploadNotification, which reaches
            // it through the pushed event rather than a reply payload.
            CdsDeclarationService.UpdateDocumentUploadStatus(notification.LocalReferenceNumber, notification.FileName, (CdsDocumentUploadStatusEnum)notification.UploadStatusCode
                , notification.UploadReference, notification.StatusDate.ToLocalTime(), notification.FileName);


            Logger.Debug(x=>x.Message("Successfully updated status for LRN[{0}] where filename matches [{1}]", notification.LocalReferenceNumber, notification.FileName));

            Logger.Debug(x=>x.Message("All to documents processed"));
        }

        /// <summary>
        /// Processes the CDS notification response message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageNotification">The message notification.</param>
        private void ProcessCdsNotificationResponseMessage(HeliosMessagePayload message, ICdsMessageNotification messageNotification)
        {
            // The declaration identifier is found from the LRN that
            // GetCdsMessageNotificationFromJson copied from metadata.
            IEntityIdentifier cdsDeclarationIdentifier = CdsDeclarationService.GetDeclarationIdentifierFromLrn(messageNotification.LocalReferenceNumber);
            Logger.Debug("Calling ReferenceDataServiceClient.GetNextNumberByKey: serial:\\\\cdsMessageLog\\messageId ");
            // In the C# literal the key reads serial:, two backslashes, cdsMessageLog, one
            // backslash, messageId; a new number is drawn for every CDS notification before its
            // processor is chosen.
            var nextMessageId = ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsMessageLog\\messageId");
            // The processor key is the upper-cased NotificationType, so "abc" and "Abc" both give
            // "ABC"; a null type passes null to the factory.
            m_NotificationMessageProcessorFactory.GetProcessor(messageNotification.NotificationType?.ToUpper()).ProcessNotificationMessage(messageNotification, cdsDeclarationIdentifier, nextMessageId);
        }

        /// <summary>
        /// Processes the message response.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ProcessSuccessfulRequestMessage(HeliosMessagePayload message)
        {
            // The success handler factory picks a handler by MessageAction, and the whole payload
            // goes to that handler.
            HeliosRequestSuccessFactory.GetResponseHandler(message.MessageAction).HandleMessage(message);
        }

        /// <summary>
        /// Deserializes the message content.
        /// </summary>
        /// <param name="jsonMessage">The json message.</param>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns>Return CdsMessageResponse.</returns>
        private ICdsMessageNotification GetCdsMessageNotificationFromJson(string jsonMessage, string localReferenceNumber)
        {

            // UTC handling keeps parsed dates in UTC before the mapper converts the inner Message
            // to a domain notification.
            var deserialisedObject = JsonConvert.DeserializeObject<HeliosUnreadMessageObject>(jsonMessage,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });
            
            var cdsMessageNotification = CdsDeclarationMessageResponseMapper.ToDomain(deserialisedObject.Message, m_DomainEntitiesProvider);

            // Overwrites any LRN set by the mapper with the one from the payload metadata.
            cdsMessageNotification.LocalReferenceNumber = localReferenceNumber;

            return cdsMessageNotification;
        }

        /// <summary>
        /// Called only from ProcessErrorNotification in this class. The checks run from cheapest to
        /// costliest: the creator for the status, then the user, and only then the declaration
        /// fetch.
        /// </summary>
        private void PublishDeclarationNotificationMessage(IEntityIdentifier cdsDeclarationIdentifier, string localReferenceNumber, Guid declarationStatusId, string submittedBy)
        {
            var notificationCreator = ToastNotificationCreatorFactory.GetProcessor(declarationStatusId);

            // A status with no registered creator sends no toast, and this is logged only at debug
            // level.
            if (notificationCreator == null)
            {
                Logger.Debug(x=>x.Message("Could not find the notification creator for: [{0}] ", declarationStatusId));
                return;
            }

            // The user is found by the SubmittedBy name of the original request; no match stops
            // with a warning.
            var userInformation = UserServiceClient.GetUserInformationByName(submittedBy);
            if (userInformation == null)
            {
                Logger.Warn(x=>x.Message(string.Format("Could not determine the username of the last message sent for Declaration with LRN: [{0}]. ", localReferenceNumber)
                    + "Unable to publish message to alert user"));
                return;
            }

            // GetCdsDeclaration rethrows on failure, so a failed fetch here ends
            // ProcessErrorNotification, after the status update has already been made.
            var declaration = GetCdsDeclaration(cdsDeclarationIdentifier);
            var notification = notificationCreator.CreateToastNotification(declaration);

            var userIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(userInformation);
            // The toast goes to exactly one recipient, the user who submitted the original
            // request.
            UserServiceClient.ProcessNotification(notification, new List<IEntityIdentifier> { userIdentifier });
        }

        /// <summary>
        /// Returns the new log's MessageId; its only caller here, the queued overload, ignores the
        /// value.
        /// </summary>
        private int CreateMessageLog(HeliosMessagePayload message, IEntityIdentifier declarationIdentifier, string state
            , string messageType, string gatewayType)
        {
            Logger.Debug(x => x.Message("Creating message log for message type [{0}]", messageType));
            // One timestamp is read so that SentOn, ModifiedOn and CreatedOn are identical.
            var now = DateTime.Now;
            // The whole payload is stored as XML. The gateway text is the format string with the
            // gateway type in place of {0} when one is given, for example "ENS", and the fixed
            // gateway name alone when it is null or empty.
            return MessageLogService.CreateMessageLog(
                new CreateMessageLogRequest
                {
                    MessageLog = new Service.Contracts.MessageLogService.Dto.MessageLogDto
                    {
                        Message = m_XmlSerialization.SerializeObjectToXml(message),
                        Direction = "IN",
                        Gateway = !string.IsNullOrEmpty(gatewayType) ? string.Format("{0} via Helios", gatewayType) : "Helios",
                        ProcessUri = string.Empty,
                        MessageType = messageType,
                        EntityType = declarationIdentifier?.EntityType,
                        EntityId = declarationIdentifier?.Id,
                        SentOn = now,
                        ModifiedOn = now,
                        CreatedOn = now,
                        State = state
                    }
                }).MessageLog.MessageId;
        }

        /// <summary>
        /// Logs the failure with the identifier's Id and rethrows, so the caller's flow stops and
        /// the top-level catch logs it again.
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclaration GetCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                return CdsDeclarationService.GetDeclaration(cdsDeclarationIdentifier);
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Get Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id).Exception(ex));
                throw;
            }
        }

        private void ProcessSentNotification(string notificationMessage)
        {
            // Only LocalReferenceNumber is read from the notification; the new status comes from
            // the stored messages, not from the notification.
            var requestSent = JsonConvert.DeserializeObject<RequestSent>(notificationMessage);
            Logger.Debug(x => x.Message("A Notification was received from Helios to indicate that a request was sent for LRN: [{0}] ", requestSent.LocalReferenceNumber));

            var localReferenceNumber = requestSent.LocalReferenceNumber;
            var messagesForLrn = CdsDeclarationService.GetCdsMessages(localReferenceNumber);

            Guid newMessageStatusId;
            // Takes the newest message by CreationDate among those that have a Request and a
            // MessageType starting with CUSDEC, ignoring case, so CUSDECXTC and CUSDECGPN messages
            // also qualify.
            var originalCusdecMessage = messagesForLrn.Where(x => x.Request != null).OrderByDescending(x => x.CreationDate)
                .FirstOrDefault(message => message.MessageType.StartsWith("CUSDEC", StringComparison.InvariantCultureIgnoreCase));

            if (originalCusdecMessage == null)
            {
                // No qualifying message throws; the top-level catch logs it and nothing is
                // updated.
                throw new UnableToLocateOriginalCusdecMessageException(string.Format("An error notification was received for LRN: [{0}] ", localReferenceNumber)
                    + "but no CUSDEC message could be found which relates the the error notification");
            }

            #region Determine new message status

            // The mapping helper returns an Id string, parsed here so the lookup filter gets a
            // normalised GUID.
            newMessageStatusId = Guid.Parse(GetNewMessageStatusFromOriginalOutboundMessage(originalCusdecMessage, localReferenceNumber));

            #endregion

            // The status lookup is fetched with a filter on its Id; its Description later becomes
            // the message log action text.
            var cdsDeclarationStatusLookup = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>($"Id = '{newMessageStatusId}'");

            //Update local declaration with new status

            Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", cdsDeclarationStatusLookup.Description, localReferenceNumber));
            // The declaration status is updated before the message log action, with the local
            // processing time as the status time.
            CdsDeclarationService.UpdateCdsDeclarationStatusByLrn(localReferenceNumber, cdsDeclarationStatusLookup, DateTime.Now);

            Logger.Debug(x => x.Message("Invoking CDS Declaration service to update MessageLog status for MessageID: [{0}]", originalCusdecMessage.MessageId));
            CdsDeclarationService.UpdateCdsMessageLogActionByMessageId(originalCusdecMessage.MessageId, cdsDeclarationStatusLookup.Description);
        }

        /// <summary>
        /// Maps the original message to a status Id: CUSDEC with action "Submitting declaration",
        /// CUSDEC with action "Submitting amendment", CUSDECXTC with any action, and CUSDECGPN with
        /// any action. Comparisons ignore case, so type "cusdec" with action "SUBMITTING AMENDMENT"
        /// takes the second branch.
        /// </summary>
        private static string GetNewMessageStatusFromOriginalOutboundMessage(ICdsMessage originalCusdecMessage, string localReferenceNumber)
        {
            string messageStatusId;
            // Equals is called on MessageAction for CUSDEC messages, so a null action throws
            // NullReferenceException.
            if (originalCusdecMessage.MessageType.Equals("CUSDEC", StringComparison.OrdinalIgnoreCase)
                && originalCusdecMessage.MessageAction.Equals("Submitting declaration", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "071ECCA4-7BB2-4747-B490-A8A5009ABBD8";
            }
            else if (originalCusdecMessage.MessageType.Equals("CUSDEC", StringComparison.OrdinalIgnoreCase)
                && originalCusdecMessage.MessageAction.Equals("Submitting amendment", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "1D07F429-B188-46E0-B74C-7130EA05C471";
            }
            else if (originalCusdecMessage.MessageType.Equals("CUSDECXTC", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "1D1B77EB-C831-4B5E-A833-5A2117408172";
            }
            else if (originalCusdecMessage.MessageType.Equals("CUSDECGPN", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "A6054B4C-AF15-458E-AEA8-1876BB2F1341";
            }
            else
            {
                // Reached by a CUSDEC message with any other action and by any other
                // CUSDEC-prefixed type, for example "CUSDECABC".
                throw new UnableToLocateOriginalCusdecMessageException(string.Format("An notification was received for LRN: [{0}] ", localReferenceNumber)
                + "but no CUSDEC message could be found which relates the the notification");
            }


            return messageStatusId;
        }

        private void ProcessRequestError(HeliosMessagePayload messagePayload)
        {
            // The error handler factory picks a handler by MessageAction, mirroring the success
            // path.
            HeliosRequestErrorFactory.GetResponseHandler(messagePayload.MessageAction).HandleMessage(messagePayload);
        }

        private void GetNotifications(string message)
        {
            Logger.Debug(x => x.Message($"Received a notification from Helios to indicate that there are unread messages."));

            // Mirrors the safety and security handler but reads MessageIds; its fetch replies fall
            // through to the CDS declaration branch of ProcessNotificationMessage.
            var deserialisedUnreadMessage = JsonConvert.DeserializeObject<UnreadMessage>(message);
            foreach (var messageId in deserialisedUnreadMessage.MessageIds)
            {
                //check if processed
                if (m_RecentlyProcessedMessagesCache.CheckCacheForRecentlyProcessedMessageAndStore(messageId))
                {
                    Logger.Warn(x => x.Message("Message with MessageID: [{0}] has already been processed within the last minute, therefore we will ignore this message", messageId));
                }
                else
                {
                    Logger.Debug(x => x.Message("Invoking Helios Gateway to fetch unread notification message for Declaration with LRN: [{0}] with MessageID: [{1}]", deserialisedUnreadMessage.LocalReferenceNumber, messageId));
                    // The message type on this request is Cds rather than SafetyAndSecurity, and
                    // the MessageAction is one that ProcessNotificationMessage does not match
                    // explicitly.
                    var payload = new HeliosMessagePayload
                    {
                        CommunicationType = MessageCommunicationType.Notification,
                        MessageAction = "GetMessageByLrnAndId",
                        HeliosMessageId = messageId,
                        MessageType = HeliosMessageType.Cds
                    };
                    payload.AddMetaDataValue("LocalReferenceNumber", deserialisedUnreadMessage.LocalReferenceNumber);
                    m_OutboundMessageQueue.Send(payload);
                }
            }
        }

        /// <summary>
        /// Handles the file upload notification processed by Helios.
        /// </summary>
        /// <param name="message">The message indicating that a file upoad has been processed/facilitated by helios.</param>
        private void ProcessGbDeclarationFileUploadNotification(string message)
        {
            Logger.Debug(x => x.Message($"Received a notification from Helios to indicate that there are changes to the file upload status."));

            // Parses dates as UTC so that ToLocalTime below converts them once, matching the
            // reply-payload path.
            var notification = JsonConvert.DeserializeObject<FileUploadNotification>(message,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });

            Logger.Debug(x => x.Message("About to invoke UpdateDocumentUploadStatus on CdsDeclarationService matching LRN: {0}", notification.LocalReferenceNumber));
            CdsDeclarationService.UpdateDocumentUploadStatus(notification.LocalReferenceNumber, notification.FileName, (CdsDocumentUploadStatusEnum)notification.UploadStatusCode
                , notification.UploadReference, notification.StatusDate.ToLocalTime(), notification.FileName);
        }

        private void ProcessErrorNotification(string notificationMessage)
        {
            // The notification supplies the LRN and the reason text, which is logged only; the new
            // status is decided from the stored messages.
            var requestNotSent = JsonConvert.DeserializeObject<RequestNotSent>(notificationMessage);
            Logger.Error(x => x.Message("A Notification was received from Helios to indicate that a request was not sent for LRN: [{0}] for the following reason: [{1}].", requestNotSent.LocalReferenceNumber, requestNotSent.Reason));


            var localReferenceNumber = requestNotSent.LocalReferenceNumber;
            var messagesForLrn = CdsDeclarationService.GetCdsMessages(localReferenceNumber);

            string messageStatusId;
            // Uses the same newest-qualifying-CUSDEC selection as ProcessSentNotification, so
            // Request is non-null on the chosen message.
            var originalCusdecMessage = messagesForLrn.Where(x => x.Request != null).OrderByDescending(x => x.CreationDate)
                    .FirstOrDefault(message => message.MessageType.StartsWith("CUSDEC", StringComparison.InvariantCultureIgnoreCase));

            if (originalCusdecMessage == null)
            {
                throw new UnableToLocateOriginalCusdecMessageException(string.Format("An error notification was received for LRN: [{0}] ", localReferenceNumber)
                    + "but no CUSDEC message could be found which relates the the error notification");
            }

            // Unlike the sent mapping, this choice depends only on the message type, so every
            // CUSDEC action shares one Id.
            if (originalCusdecMessage.MessageType.Equals("CUSDEC", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "83499968-DB00-4BD9-9292-A8A5009ABBD9";
            }
            else if (originalCusdecMessage.MessageType.Equals("CUSDECXTC", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "B8586E89-30F9-410F-A891-BC7F969BB07E";
            }
            else if (originalCusdecMessage.MessageType.Equals("CUSDECGPN", StringComparison.OrdinalIgnoreCase))
            {
                messageStatusId = "59E32C7A-8CA1-4960-9E59-13A681509C4A";
            }
            else
            {
                // Reached by a CUSDEC-prefixed type other than the three exact types, for example
                // "CUSDECABC".
                throw new UnableToLocateOriginalCusdecMessageException(string.Format("An error notification was received for LRN: [{0}] ", localReferenceNumber)
                + "but no CUSDEC message could be found which relates the the error notification");
            }

            var cdsDeclarationStatusLookup = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>($"Id = '{Guid.Parse(messageStatusId)}'");

            // A failure entry is written against the original message id, carrying the original
            // request's submit time and submitter.
            CdsDeclarationService.SaveCdsMessageLog(localReferenceNumber, null, originalCusdecMessage.MessageId, "Failure", "Communication Error", originalCusdecMessage.Request.SubmittedOn, originalCusdecMessage.Request.SubmittedBy, null);

            Logger.Debug(x => x.Message("Updating declaration status to Communication Failure for Declaration with LRN: [{0}]", localReferenceNumber));
            // Saving the log entry comes before the status update, so a failed update still leaves
            // the failure entry recorded.
            CdsDeclarationService.UpdateCdsDeclarationStatusByLrn(localReferenceNumber, cdsDeclarationStatusLookup, DateTime.Now);

            var cdsDeclarationIdentifier = CdsDeclarationService.GetDeclarationIdentifierFromLrn(localReferenceNumber);
            // The toast creator is chosen by the new status lookup Id and sent to the original
            // submitter; when either is missing nothing is sent.
            this.PublishDeclarationNotificationMessage(cdsDeclarationIdentifier, localReferenceNumber, cdsDeclarationStatusLookup.Id, originalCusdecMessage.Request.SubmittedBy);
        }
    }
}
