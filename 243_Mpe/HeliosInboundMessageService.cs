/*
 * Receives Helios messages from a listening message queue and routes each one, first by
 * communication type and then by message type or notification event name, to the inbound service
 * for the matching customs domain or to a cache, toast or guaranteed-delivery handler. Start must
 * run before any message arrives: it opens the queue, subscribes OnMessageArrived and starts two
 * controllers, and Stop later tears them down. Every arrival is handled under one instance lock.
 * Any exception from routing or from a downstream service is logged, not rethrown, and the message
 * is then marked processed. NCTS successful requests and their sent or not-sent notifications can
 * arrive in either order, so they are paired through short-lived cache entries keyed by local
 * reference number and message identifier.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Helios.Events;
using CYRETIX.Sequoia.Mpe.Helios.HeliosContracts;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using CYRETIX.Sequoia.Mpe.Helios.ToastNotification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Helios
{
    /// <summary>
    /// Keeps no per-message state of its own beyond the queue opened in Start and the lazily
    /// created cache client, so all pairing between related NCTS messages lives in the external
    /// cache service.
    /// </summary>
    public class HeliosInboundMessageService : IHeliosInboundMessageService
    {
        /// <summary>
        /// One static logger shared by all instances; GetCurrentMethod here is the static
        /// initializer, so DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Downstream processors, one per customs domain; each is handed the whole
        /// HeliosMessagePayload unchanged, whether it came as a request result, a forwarded request
        /// or a notification.
        /// </summary>
        private readonly ICdsInboundMessageService m_CdsInboundMessageService;
        private readonly INctsInboundMessageService m_NctsInboundMessageService;
        private readonly ICtcInboundMessageService m_CtcInboundMessageService;
        private readonly ICcsukInboundMessageService m_CcsukInboundMessageService;
        private readonly IExportInboundMessageService m_ExportInboundMessageService;
        private readonly IIcsInboundMessageService m_IcsInboundMessageService;
        /// <summary>
        /// Not readonly because it is assigned in Start rather than the constructor; it stays null
        /// until Start runs, which is why Stop checks it.
        /// </summary>
        private MessageQueueWrapper<HeliosMessagePayload> m_InboundFromGateway;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Filled on first use by the CacheServiceClient property and reused afterwards.
        /// </summary>
        private ICacheServiceClient m_CacheServiceClient;
        /// <summary>
        /// Receives only the event name of a validation rule change notification, so it can tell
        /// which rule set changed.
        /// </summary>
        private readonly IValidationRuleLookupCacheExpiryHandler m_ValidationRuleLookupCacheExpiryHandler;
        private readonly IGuaranteedMessageDeliveryReprocessController m_DeliveryReprocessController;
        /// <summary>
        /// Used only to delete a message broker record when a final supplementary declaration
        /// association completes.
        /// </summary>
        private readonly IHeliosGuaranteedMessageDeliveryServiceDataProvider m_HeliosGuaranteedMessageDeliveryServiceDataProvider;
        private readonly IHeliosGuaranteedMessageDeliveryService m_HeliosGuaranteedMessageDeliveryService;
        private readonly IOfflineImportDeclarationHeliosSynchronizationController m_OfflineImportDeclarationHeliosSynchronizationController;
        private readonly IToastNotificationHandler m_ToastNotificationHandler;
        private readonly IToastNotificationProcessor m_ToastNotificationProcessor;

        /// <summary>
        /// Only stores its dependencies; no queue is opened and no controller started until Start
        /// is called.
        /// </summary>
        public HeliosInboundMessageService(
            ICdsInboundMessageService cdsInboundMessageService,
            INctsInboundMessageService nctsInboundMessageService,
            ICtcInboundMessageService ctcInboundMessageService,
            ICcsukInboundMessageService ccsukInboundMessageService,
            IExportInboundMessageService exportInboundMessageService,
            IIcsInboundMessageService icsInboundMessageService,
            IServiceClientFactory serviceClientFactory,
            IXmlSerialization xmlSerialization,
            IValidationRuleLookupCacheExpiryHandler validationRuleLookupCacheExpiryHandler,
            IGuaranteedMessageDeliveryReprocessController deliveryReprocessController,
            IHeliosGuaranteedMessageDeliveryServiceDataProvider heliosGuaranteedMessageDeliveryServiceDataProvider,
            IHeliosGuaranteedMessageDeliveryService heliosGuaranteedMessageDeliveryService,
            IOfflineImportDeclarationHeliosSynchronizationController offlineImportDeclarationHeliosSynchronizationController,
            IToastNotificationHandler toastNotificationHandler,
            IToastNotificationProcessor toastNotificationProcessor
            )
        {
            m_CdsInboundMessageService = cdsInboundMessageService;
            m_NctsInboundMessageService = nctsInboundMessageService;
            m_CtcInboundMessageService = ctcInboundMessageService;
            m_CcsukInboundMessageService = ccsukInboundMessageService;
            m_ExportInboundMessageService = exportInboundMessageService;
            m_IcsInboundMessageService = icsInboundMessageService;
            m_ServiceClientFactory = serviceClientFactory;
            m_XmlSerialization = xmlSerialization;
            m_ValidationRuleLookupCacheExpiryHandler = validationRuleLookupCacheExpiryHandler;
            m_DeliveryReprocessController = deliveryReprocessController;
            m_HeliosGuaranteedMessageDeliveryServiceDataProvider = heliosGuaranteedMessageDeliveryServiceDataProvider;
            m_HeliosGuaranteedMessageDeliveryService = heliosGuaranteedMessageDeliveryService;
            m_OfflineImportDeclarationHeliosSynchronizationController = offlineImportDeclarationHeliosSynchronizationController;
            m_ToastNotificationHandler = toastNotificationHandler;
            m_ToastNotificationProcessor = toastNotificationProcessor;
        }

        public void Start()
        {
            // The queue is created here rather than in the constructor, so building the service
            // does not begin listening.
            m_InboundFromGateway = MessageQueueWrapper<HeliosMessagePayload>.CreateListeningQueue("heliosmessageinbound");
            // The field is assigned before the handler is attached, and OnMessageArrived relies on
            // it in its finally block to mark each message processed.
            m_InboundFromGateway.MessageArrived += OnMessageArrived;
            // Both controllers are started only after the inbound subscription exists, and Stop
            // shuts them down in the same order.
            m_DeliveryReprocessController.Start();
            m_OfflineImportDeclarationHeliosSynchronizationController.Start();
        }

        /// <summary>
        /// Entry point for every queued message: picks a handler by communication type, logs any
        /// exception with the payload serialized as XML, and always signals the queue afterwards.
        /// </summary>
        private void OnMessageArrived(object sender, MessageArrivedEventArgs<HeliosMessagePayload> e)
        {
            // The lock object is a readonly field initialised before the constructor body runs, so
            // it is never null here.
            var autoReprocessLockObj = m_AutoReprocessSyncObject;
            HeliosMessagePayload messagePayload;
            try
            {
                // Serialises handling within this instance: the NCTS pairing reads a cache entry
                // and then writes another, and the lazy cache client creation is not guarded by
                // anything else, so both depend on one message being handled at a time.
                lock (autoReprocessLockObj)
                {
                    Logger.Debug(x => x.Message("A message has arrived from Helios. Determining where the message should be forwarded"));
                    messagePayload = e.ArrivedContent;
                    // There is no default case, so a communication type not listed here is ignored
                    // without error and the message is still marked processed in the finally
                    // block.
                    switch (e.ArrivedContent.CommunicationType)
                    {
                        case MessageCommunicationType.ConnectionStatusNotification:
                            HandleConnectionStatusMessage(messagePayload);
                            break;
                        case MessageCommunicationType.Notification:
                            HandleHeliosNotification(messagePayload);
                            break;
                        // Both communication types take the same route, chosen by message type
                        // alone, with no cache pairing for NCTS.
                        case MessageCommunicationType.FireAndForgetRequest:
                        case MessageCommunicationType.InboundCorrelatedMessage:
                            ForwardMessageForProcessing(messagePayload);
                            break;
                        case MessageCommunicationType.SuccessfulRequest:
                            HandleSuccessfulRequest(e, messagePayload);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The payload is serialised to XML only to put its full content in the error log;
                // the exception is not rethrown, so the queue listener never sees it.
                Logger.Error(
                    x => x.Message("An unexpected exception occured when attempting to process an inbound helios message with content: [{0}]", m_XmlSerialization.SerializeObjectToXml(e.ArrivedContent))
                    .Exception(ex)
                );
            }
            finally
            {
                // Runs on success and after a logged exception alike, so a message that fails is
                // still marked processed and is not handled again by this method.
                Logger.Debug(x => x.Message("Dequeuing message"));
                m_InboundFromGateway.MessageProcessed();
            }
        }

        private void HandleConnectionStatusMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Passing Connection Status message to Toast Notification handler"));
            m_ToastNotificationHandler.ProcessConnectionStatusMessage(messagePayload);
        }

        /// <summary>
        /// Routes a successful request result by message type; the event argument is only used to
        /// name the type in the exception for an unknown value.
        /// </summary>
        private void HandleSuccessfulRequest(MessageArrivedEventArgs<HeliosMessagePayload> e, HeliosMessagePayload messagePayload)
        {
            switch (messagePayload.MessageType)
            {
                // Both message types go to the CDS processor.
                case HeliosMessageType.CDS:
                case HeliosMessageType.CUSTOMS_GOODS_EXPORT_MOVEMET:
                    Logger.Debug(x => x.Message("Passing Successful Request message to CDS Inbound Message Processor"));
                    m_CdsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                // NCTS results are not forwarded directly here, because they must be paired with
                // the matching sent or not-sent notification through the cache.
                case HeliosMessageType.NCTS:
                    ProcessNctsSuccessfulRequest(messagePayload);
                    break;
                case HeliosMessageType.CTC:
                    Logger.Debug(x => x.Message("Passing Successful Request message to CTC Inbound Message Processor"));
                    m_CtcInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.CCSUK:
                    m_CcsukInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.HeliosGuaranteedMessageDeliveryServiceRequest:
                    Logger.Debug(
                        x => x.Message("Passing message with communication type: [{0}] to Helios Guaranteed Delivery Service",
                        messagePayload.CommunicationType)
                    );
                    m_HeliosGuaranteedMessageDeliveryService.ProcessGuaranteedDeliveryResponse(messagePayload);
                    break;
                case HeliosMessageType.Exports:
                    Logger.Debug(
                        x => x.Message("Passing message with communication type: [{0}] to Export Inbound Message Processor", 
                        messagePayload.CommunicationType)
                    );
                    m_ExportInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.ImportControlSystem:
                    Logger.Debug(
                        x => x.Message("Passing message with communication type: [{0}] to ImportControlSystem Message Processor",
                        messagePayload.CommunicationType)
                    );
                    m_IcsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                // The exception is caught and logged in OnMessageArrived, so an unknown message
                // type ends with the message marked processed.
                default:
                    throw new UnknownHeliosMessageTypeException(String.Format("No known message action exists with the name: [{0}]", e.ArrivedContent.MessageType.ToString()));
            }
        }

        /// <summary>
        /// First half of the NCTS pairing: forwards the request result, then either releases a
        /// notification that arrived earlier and was parked in the cache, or leaves a marker so a
        /// later notification knows it may go ahead.
        /// </summary>
        private void ProcessNctsSuccessfulRequest(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing an NCTS successful request"));
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            // For local reference number "LRN01" and message id "ab12", the stem is "LRN01-AB12";
            // uppercasing matches the notification side, which uppercases its MessageIdentifier
            // when building the same stem.
            var cacheKeyStem = String.Format("{0}-{1}", localReferenceNumber, messagePayload.HeliosMessageId.ToString().ToUpper());
            Logger.Debug(x => x.Message("Forwarding NCTS message with LRN: [{0}] and MessageID: [{1}] for processing.", localReferenceNumber, messagePayload.HeliosMessageId));
            // The request result is always forwarded before the cache is checked, so a parked
            // notification is only ever processed after its request.
            m_NctsInboundMessageService.ProcessInboundMessage(messagePayload);
            var notificationCacheKey = String.Format("{0}-Notification", cacheKeyStem);
            Logger.Debug(
                x =>
                    x.Message(
                        "Checking cache to see if there is a notification waiting to be processed which relates to the same message transaction with cache key: [{0}]",
                        notificationCacheKey
                    )
            );
            // A cache read failure returns null, which is treated the same as no notification
            // waiting.
            var notificationMessage = SafeGetCache(notificationCacheKey);
            if (!String.IsNullOrEmpty(notificationMessage))
            {
                Logger.Debug(x => x.Message("A notification was found pending in the cache which was related to the same message transaction with cache key: [{0}]. This message will now be forwarded for processing", notificationCacheKey));
                // The parked value is the XML that ProcessNctsHeliosNotification stored, turned
                // back into a payload.
                var pendingMessage = m_XmlSerialization.DeserializeFromXml<HeliosMessagePayload>(notificationMessage);
                Logger.Debug(x => x.Message("Passing Successful Request message to CDS Inbound Message Processor"));
                m_NctsInboundMessageService.ProcessInboundMessage(pendingMessage);
                Logger.Debug(x => x.Message("It is now safe to expire the notification with cache key: [{0}]. Invoking Cache service to expire the cache", notificationCacheKey));
                // Expiry runs only after the notification was processed; if processing throws,
                // this line is skipped and the entry remains until its ten-minute lifetime ends.
                SafeExpireCache(notificationCacheKey);
                // Returning here skips writing the RequestSuccess marker, since this pair is
                // already complete.
                return;
            }
            var requestSuccessCacheKey = String.Format("{0}-RequestSuccess", cacheKeyStem);
            Logger.Debug(x => x.Message("About to store the following key in cache to indicate that a Request success has been processed for the specified message: [{0}]", requestSuccessCacheKey));
            // The stored value is the local reference number; the notification side tests it with
            // IsNullOrEmpty, so if that metadata value is null or empty the marker reads as absent
            // and the notification gets parked instead.
            SafeAddCacheEntry(requestSuccessCacheKey, localReferenceNumber);
        }

        /// <summary>
        /// Returns the cached string, or null when the cache call throws; the failure is only
        /// logged as a warning so message handling carries on.
        /// </summary>
        private string SafeGetCache(string key)
        {
            try
            {
                Logger.Debug(x => x.Message("Attempting to get value from cache for key: [{0}]", key));
                return CacheServiceClient.Get(key);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("Was unable to get cache entry with key: [{0}]. The process will continue to ensure that we do not lose the message", key).Exception(e));
                return null;
            }
        }

        /// <summary>
        /// Asks the cache to drop the key; any exception is logged as a warning and swallowed,
        /// leaving the entry to its own expiry.
        /// </summary>
        private void SafeExpireCache(string key)
        {
            try
            {
                Logger.Debug(x => x.Message("Expiring cache key: [{0}]", key));
                CacheServiceClient.Expire(key);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("Was unable to expire cache entry with key: [{0}]. The process will continue to ensure that we do not lose the message", key).Exception(e));
            }
        }

        /// <summary>
        /// Stores a value under the key with a fixed ten-minute lifetime, logging and swallowing
        /// any failure.
        /// </summary>
        private void SafeAddCacheEntry(string key, string value)
        {
            try
            {
                Logger.Debug(x => x.Message("Putting cache key: [{0}] and Value: [{1}]", key, value));
                // Ten minutes bounds how far apart a request result and its notification can
                // arrive and still be paired; after that the partner finds nothing.
                CacheServiceClient.Put(key, value, TimeSpan.FromMinutes(10));
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("Was unable to add cache entry with key: [{0}] and value: [{1}]. The process will continue to ensure that we do not lose the message", key, value).Exception(e));
            }
        }

        /// <summary>
        /// Same message-type routing as HandleSuccessfulRequest, except that NCTS goes straight to
        /// its processor without the cache pairing.
        /// </summary>
        private void ForwardMessageForProcessing(HeliosMessagePayload messagePayload)
        {
            switch (messagePayload.MessageType)
            {
                case HeliosMessageType.CDS:
                case HeliosMessageType.CUSTOMS_GOODS_EXPORT_MOVEMET:
                    Logger.Debug(x => x.Message("Passing message with communication type: [{0}] to CDS Inbound Message Processor", messagePayload.CommunicationType));
                    m_CdsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.NCTS:
                    Logger.Debug(x => x.Message("Passing message with communication type: [{0}] to NCTS Inbound Message Processor", messagePayload.CommunicationType));
                    m_NctsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.CTC:
                    Logger.Debug(x => x.Message("Passing message with communication type: [{0}] to CTC Inbound Message Processor", messagePayload.CommunicationType));
                    m_CtcInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.CCSUK:
                    Logger.Debug(x => x.Message("Passing message with communication type: [{0}] to CCS UK Inbound Message Processor", messagePayload.CommunicationType));
                    m_CcsukInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.HeliosGuaranteedMessageDeliveryServiceRequest:
                    Logger.Debug(
                        x => x.Message("Passing message with communication type: [{0}] to Helios Guaranteed Delivery Service",
                        messagePayload.CommunicationType)
                    );
                    m_HeliosGuaranteedMessageDeliveryService.ProcessGuaranteedDeliveryResponse(messagePayload);
                    break;
                case HeliosMessageType.Exports:
                    Logger.Debug(x => x.Message("Passing message with communication type: [{0}] to Export Inbound Message Processor", messagePayload.CommunicationType));
                    m_ExportInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case HeliosMessageType.ImportControlSystem:
                    Logger.Debug(x => x.Message("Passing message with communication type: [{0}] to ICS Inbound Message Processor", messagePayload.CommunicationType));
                    m_IcsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                default:
                    // Caught and logged in OnMessageArrived like any other routing failure.
                    throw new UnknownHeliosMessageTypeException(String.Format("No known message action exists with the name: [{0}]", messagePayload.MessageType));
            }
        }

        /// <summary>
        /// Notifications carry a JSON NotificationMessage in MessageContent; its EventName string,
        /// matched exactly and case-sensitively, decides the handler.
        /// </summary>
        private void HandleHeliosNotification(HeliosMessagePayload messagePayload)
        {
            // If the content deserialises to null, reading EventName throws and OnMessageArrived
            // logs it.
            var notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);
            switch (notificationMessage.EventName)
            {
                case "SafetyAndSecurityDeclarationResponseReceived":
                case "SafetyAndSecurityDeclarationRequestSent":
                case "SafetyAndSecurityDeclarationRequestNotSent":
                case "GbDeclarationResponseReceived":
                case "GbDeclarationRequestNotSent":
                case "GbDeclarationRequestSent":
                case "GbDeclarationFileUploadNotification":
                case "FinalSupplementaryDeclarationReportReady":
                    Logger.Debug(x => x.Message("Passing notification message to CDS Inbound Message Processor"));
                    m_CdsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                // This NCTS event is forwarded immediately, unlike the sent and not-sent events
                // below, which need pairing with the request result.
                case "NctsNotificationReceived":
                    Logger.Debug(x => x.Message("Passing notification message to NCTS Inbound Message Processor"));
                    m_NctsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                // Both outcomes go through the cache pairing so they are processed only after the
                // matching successful request.
                case "NctsMessageSent":
                case "NctsMessageNotSent":
                    ProcessNctsHeliosNotification(messagePayload, notificationMessage);
                    break;
                case "CcsukEdiMessageReceived":
                    m_CcsukInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                // All four rule-change events go to the same handler, which receives the event
                // name to know which lookup cache to expire.
                case "GbDeclarationValidationRuleChange":
                case "CtcValidationRuleChange":
                case "SafetyAndSecurityDeclarationValidationRuleChange":
                case "IcsValidationRuleChange":
                    m_ValidationRuleLookupCacheExpiryHandler.ExpireCache(notificationMessage.EventName);
                    break;
                case "FinalSupplementaryDeclarationAssociationComplete":
                    Logger.Debug(x => x.Message("Received event to finalize a Supplementary Declaration Association"));
                    Logger.Debug(x => x.Message("Invoking data provider to remove data from Message Broker Queue"));
                    // The Message field holds a JSON-encoded string, so deserialising it as String
                    // removes the quoting before it is used as the record key under a fixed
                    // process URI.
                    DeleteRecordFromMessageBrokerQueueViaDataProvider("process://heliosGuaranteedMessageDeliveryServiceForFsd", JsonConvert.DeserializeObject<String>(notificationMessage.Message));
                    break;
                case "ExportMessageReceived":
                    Logger.Debug(x => x.Message("Passing notification message to Export Inbound Message Processor"));
                    m_ExportInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case "CtcMessageTransmissionResult":
                case "CtcMessageNotificationReceived":
                case "CtcReportStatusUpdateEvent":
                    Logger.Debug(x => x.Message("Passing notification message to Export Inbound Message Processor"));
                    m_CtcInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                case "ConversationNotification":
                    // Only the inner Message string is handed over, not the whole payload as for
                    // the domain processors.
                    m_ToastNotificationProcessor.ProcessToastNotification(notificationMessage.Message);
                    break;
                case "ImportControlSystemDeclarationStatusUpdate":
                    Logger.Debug(x => x.Message("Passing notification message to ICS Inbound Message Processor"));
                    m_IcsInboundMessageService.ProcessInboundMessage(messagePayload);
                    break;
                // An unrecognised event name throws; OnMessageArrived logs it and still marks the
                // message processed.
                default:
                    throw new UnexpectedHeliosEventNameException(string.Format("Event name: {0} is not an expected event type.", notificationMessage.EventName));
            }
        }

        /// <summary>
        /// Thin pass-through to the data provider.
        /// </summary>
        private void DeleteRecordFromMessageBrokerQueueViaDataProvider(string processUri, string key)
        {
            m_HeliosGuaranteedMessageDeliveryServiceDataProvider.DeleteRecordFromMessageBrokerQueue(processUri, key);
        }

        /// <summary>
        /// Second half of the NCTS pairing: forwards the notification only if the RequestSuccess
        /// marker for the same message exists, otherwise parks the whole payload in the cache for
        /// ProcessNctsSuccessfulRequest to release.
        /// </summary>
        private void ProcessNctsHeliosNotification(HeliosMessagePayload messagePayload, NotificationMessage notificationMessage)
        {
            // Message is a nested JSON document inside the notification, carrying the local
            // reference number and message identifier.
            var resultNotification = JsonConvert.DeserializeObject<SendResultNotification>(notificationMessage.Message);
            Logger.Debug(
                x =>
                    x.Message(
                        "Processing NCTS Helios notification with event name: [{0}] for LRN: [{1}]",
                        notificationMessage.EventName,
                        resultNotification.LocalReferenceNumber
                    )
            );
            // Must produce the same stem as ProcessNctsSuccessfulRequest, for example
            // "LRN01-AB12"; uppercasing the identifier removes any case difference between the two
            // sides.
            var cacheKeyStem = String.Format("{0}-{1}", resultNotification.LocalReferenceNumber, resultNotification.MessageIdentifier.ToUpper());
            var requestSuccessCacheKey = String.Format("{0}-RequestSuccess", cacheKeyStem);
            Logger.Debug(x => x.Message("Querying cache to ensure that the Successful request has already been processed with cache key: [{0}]", requestSuccessCacheKey));
            var requestSuccessMessage = SafeGetCache(requestSuccessCacheKey);
            // A missing marker, an empty value or a failed cache read all mean the request has not
            // been seen yet.
            if (String.IsNullOrEmpty(requestSuccessMessage))
            {
                Logger.Info(
                    x =>
                        x.Message(
                            "No cache entry was found to indicate that the successful request was processed for NCTS declaration with LRN: [{0}] related to MessageID: [{1}]. It is therefore not safe to process this message yet and it will be processed after the successful request has been processed.",
                            resultNotification.LocalReferenceNumber,
                            resultNotification.MessageIdentifier
                        )
                );
                var notificationCacheKey = String.Format("{0}-Notification", cacheKeyStem);
                Logger.Debug(x => x.Message("Placing message in cache with key: [{0}]", notificationCacheKey));
                // The payload is stored as XML so the request side can deserialise and forward it;
                // it is kept for ten minutes.
                SafeAddCacheEntry(notificationCacheKey, m_XmlSerialization.SerializeObjectToXml(messagePayload));
                return;
            }
            Logger.Debug(
                x =>
                    x.Message(
                        "It was identified that the successful request has already been processed for LRN: [{0}] and MessageID: [{1}]. It is safe to forward this message for processing.",
                        resultNotification.LocalReferenceNumber,
                        resultNotification.MessageIdentifier
                    )
            );
            Logger.Debug(x => x.Message("Passing notification message to NCTS Inbound Message Processor"));
            // The marker exists, so the request was handled earlier and the notification can go
            // straight through.
            m_NctsInboundMessageService.ProcessInboundMessage(messagePayload);
            Logger.Debug(x => x.Message("Expiring Request Success from cache with cache key: [{0}]", requestSuccessCacheKey));
            // The marker is removed after use so it can pair with only one notification.
            SafeExpireCache(requestSuccessCacheKey);
        }

        /// <summary>
        /// Each part is checked for null so Stop can run even if Start never did.
        /// </summary>
        public void Stop()
        {
            if (m_InboundFromGateway != null)
            {
                m_InboundFromGateway.Dispose();
            }
            if (m_DeliveryReprocessController != null)
            {
                m_DeliveryReprocessController.Stop();
            }
            if (m_OfflineImportDeclarationHeliosSynchronizationController != null)
            {
                m_OfflineImportDeclarationHeliosSynchronizationController.Stop();
            }
        }

        /// <summary>
        /// Created through the factory on first access and cached in the field; every access in
        /// this class happens under the lock taken in OnMessageArrived.
        /// </summary>
        private ICacheServiceClient CacheServiceClient { get { return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>()); } }

        /// <summary>
        /// Declared after its use in OnMessageArrived but, as a field initialiser, it is set before
        /// any constructor body or event runs.
        /// </summary>
        private readonly object m_AutoReprocessSyncObject = new object();

        #region Custom Exceptions

        /// <summary>
        /// Private to this class and thrown only by the routing switches, so the generic catch in
        /// OnMessageArrived is the only place that handles them.
        /// </summary>
        private class UnknownHeliosMessageTypeException : Exception
        {
            public UnknownHeliosMessageTypeException(string message)
                : base(message)
            {
            }
        }

        /// <summary>
        /// Thrown when a notification's event name matches none of the cases in
        /// HandleHeliosNotification.
        /// </summary>
        private class UnexpectedHeliosEventNameException : Exception
        {
            public UnexpectedHeliosEventNameException(string message)
                : base(message)
            { }
        }

        #endregion
    }
}
