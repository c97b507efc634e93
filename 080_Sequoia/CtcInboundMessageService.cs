/*
 * Routes inbound Helios gateway payloads for CTC by communication type. Responses to requests go
 * to a handler from m_HeliosRequestResponseFactory. Notifications are unwrapped from JSON and
 * dispatched by event name. Notification responses feed the same message-name dispatch that
 * notifications use. Handlers ask the CTC service to generate reports or record report progress,
 * update message logs, publish XML-serialised events through the publication service, and post
 * acknowledgements on an outbound MSMQ queue. ProcessInboundMessage runs its dispatch under a
 * per-instance lock, and the service clients are created on first use and then cached in fields.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using CYRETIX.Sequoia.Mpe.Ncts.Factories;
using Newtonsoft.Json;
using HeliosMessagePayload = CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload;
using NotificationMessage = CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts.NotificationMessage;

namespace CYRETIX.Sequoia.Mpe.Ncts
{
    public class CtcInboundMessageService : ICtcInboundMessageService
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IHeliosRequestResponseFactory m_HeliosRequestResponseFactory;

        /// <summary>
        /// Static logger named after the declaring type, which reflection resolves to this class
        /// when the static initialiser runs.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These client fields stay null until the matching property below is first read.
        /// </summary>
        private IMessageLogServiceClient m_MessageLogServiceClient;
        private IPublisherServiceClient m_PublisherService;
        private ICtcServiceClient m_CtcServiceClient;

        private IMessageLogServiceClient MessageLogServiceClient
        {
            // The first read asks the factory for a client and stores it, and later reads reuse
            // that instance.
            get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        private IPublisherServiceClient PublisherService
        {
            // Unlike the other clients, this one is constructed directly rather than obtained
            // through m_ServiceClientFactory.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        /// <summary>
        /// Protected so that derived classes can reach the same cached CTC client.
        /// </summary>
        protected ICtcServiceClient CtcServiceClient
        {
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
        }

        public CtcInboundMessageService(IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization, IHeliosRequestResponseFactory heliosRequestResponseFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_XmlSerialization = xmlSerialization;
            m_HeliosRequestResponseFactory = heliosRequestResponseFactory;
            // The outbound queue is created eagerly from the HeliosGatewayOutBound setting, and
            // ProcessNotification later posts acknowledgements on it.
            m_OutboundMessageQueue = MessageQueueWrapper<CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload>.CreatePostingQueue(global::CYRETIX.Sequoia.Mpe.Ncts.Properties.Settings.Default.HeliosGatewayOutBound);
        }

        /// <summary>
        /// Shared lock so that one instance dispatches inbound messages one at a time.
        /// </summary>
        private readonly object m_AutoReprocessSyncObject = new object();
        private readonly MessageQueueWrapper<CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload> m_OutboundMessageQueue;

        /// <summary>
        /// Entry point for one inbound payload. Any exception raised while dispatching is caught,
        /// logged and recorded as a message log whose state and type are both "MPE Failure", so the
        /// caller normally sees no exception. One will escape only if creating that failure log
        /// also throws, because CreateMessageLog rethrows.
        /// </summary>
        public void ProcessInboundMessage(HeliosMessagePayload messagePayload)
        {           
            try         
            {  
                lock (m_AutoReprocessSyncObject)
                {
                    Logger.Debug(x => x.Message("A message has arrived"));
                    // Only four communication types are accepted. For example, a payload whose
                    // type is Request (the type this class uses for its own outgoing
                    // acknowledgements) reaches the default branch and ends as an "MPE Failure"
                    // log.
                    switch (messagePayload.CommunicationType)
                    {
                        case MessageCommunicationType.RequestSuccess:
                        case MessageCommunicationType.RequestError:
                            ProcessResponseToRequestMessage(messagePayload, messagePayload.MessageAction);
                            break;
                        case MessageCommunicationType.Notification:
                            HandleNotification(messagePayload);
                            break;
                        case MessageCommunicationType.NotificationResponse:
                            HandleNotificationResponse(messagePayload);
                            break;
                        default:
                            // Thrown inside the try, so it is turned into a failure log below
                            // rather than propagating.
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to process a response message")
                    .Exception(ex));
                // The whole failed payload is stored, so the original content can still be
                // inspected after the failure.
                CreateMessageLog(messagePayload, "MPE Failure", "MPE Failure");
            }
        }

        /// <summary>
        /// Parses MessageContent into the private CtcMessageResponse shape and passes its names and
        /// references, together with the payload's HeliosMessageId, to HandleMessage.
        /// </summary>
        private void HandleNotificationResponse(HeliosMessagePayload message)
        {
            var msgResponse = JsonConvert.DeserializeObject<CtcMessageResponse>(message.MessageContent);

            // The null-conditional covers both a content that deserialises to null and a response
            // that has no Message, and both end quietly with a debug log.
            if (msgResponse?.Message == null)
            {
                Logger.Debug(x => x.Message("Deserialised CtcMessageResponse with null message"));
                return;
            }
            HandleMessage(msgResponse.Message.MessageName, msgResponse.Message.TraderReferenceNumber, msgResponse.Message.LocalReferenceNumber, msgResponse.Message.MovementReferenceNumber, message.HeliosMessageId);
        }        
          

        /// <summary>
        /// The factory picks a handler by the payload's MessageAction, and any failure in the
        /// lookup or in the handler reaches the catch in ProcessInboundMessage.
        /// </summary>
        private void ProcessResponseToRequestMessage(CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload message, string messageAction)
        {
            m_HeliosRequestResponseFactory.GetResponseHandler(messageAction).HandleMessage(message);
        }

        private void HandleNotification(CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload message)
        {
            // The envelope's Message is itself a JSON string, so each event is deserialised twice.
            // Event names not listed below fall through with no log at all.
            var notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(message.MessageContent);
            var eventName = notificationMessage.EventName;

            switch (eventName)
            {
                case "CtcMessageTransmissionResult":
                    var outcome = JsonConvert.DeserializeObject<CtcTransmissionResultEvent>(notificationMessage.Message);
                    ProcessTransmissionResult(outcome);
                    break;
                case "CtcMessageNotificationReceived":
                    // DateTimeZoneHandling.Local makes Json.NET convert parsed date-times to local
                    // time, whereas the transmission result above uses the default settings.
                    var notificationEvent = JsonConvert.DeserializeObject<CtcNotificationReceivedEvent>(notificationMessage.Message, new JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Local,
                    });
                    ProcessNotification(notificationEvent);
                    break;
                case "CtcReportStatusUpdateEvent":
                    var ctcReportReceivedEvent = JsonConvert.DeserializeObject<CtcReportStatusReceivedEvent>(notificationMessage.Message, new JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Local,
                    });
                    HandleCtcReportNotification(ctcReportReceivedEvent);
                    break;
            }
        }

        /// <summary>
        /// Only "CtGuaranteeReport" is acted on, and any other report name is just logged at debug
        /// level.
        /// </summary>
        private void HandleCtcReportNotification(CtcReportStatusReceivedEvent ctcReportReceivedEvent)
        {
            switch (ctcReportReceivedEvent.ReportName)
            {
                case "CtGuaranteeReport":
                    UpdateCtGuaranteeReportStatus(ctcReportReceivedEvent);
                    break;                
                default:
                    Logger.Debug(x=>x.Message("Unknown report name"));
                    break;
            }
        }

        private void UpdateCtGuaranteeReportStatus(CtcReportStatusReceivedEvent ctcReportReceivedEvent)
        {
            // An empty ReportId is logged as an error and nothing is sent to the CTC service.
            if(ctcReportReceivedEvent.ReportId == Guid.Empty)
            {
                Logger.Error(x=>x.Message("Unable to update report status with empty ReportId"));
                return;
            }
            Logger.Debug(x=>x.Message("Calling Update report Progress with ReportId : {0}", ctcReportReceivedEvent.ReportId));
            // Service failures are logged and swallowed, so a failed progress update does not
            // create an "MPE Failure" log.
            try
            {
                CtcServiceClient.UpdateCtGuaranteeReportProgress(ctcReportReceivedEvent.ReportId, ctcReportReceivedEvent.CompletionPercentage);
            }
            catch (Exception e)
            {
                Logger.Error(x=>x.Message("Unexpected error occurred calling CTC Service.UpdateCtGuaranteeReportProgress").Exception(e));
            }
        }

        /// <summary>
        /// Steps run in order: report generation by message name, two publications, then the
        /// acknowledgement. Report errors are swallowed. A publish that throws stops the method
        /// before the acknowledgement is queued, and ProcessInboundMessage then records the
        /// failure.
        /// </summary>
        private void ProcessNotification(CtcNotificationReceivedEvent ctcNotificationEvent)
        {
            HandleMessage(ctcNotificationEvent.MessageName, ctcNotificationEvent.TraderReference, ctcNotificationEvent.LocalReferenceNumber, ctcNotificationEvent.MovementReferenceNumber, ctcNotificationEvent.MessageIdentifier);

            //publish ctc declaration status update with event payload.
            var declarationNotificationEvent = new CtcDeclarationNotificationEventPayload
            {
                LocalReferenceNumber = ctcNotificationEvent.LocalReferenceNumber,
                MovementReferenceNumber = ctcNotificationEvent.MovementReferenceNumber,
                TraderReference = ctcNotificationEvent.TraderReference,
                Status = ctcNotificationEvent.Status,
                StatusDateTimeUtc = ctcNotificationEvent.StatusDateTimeUtc,
                StatusCode = ctcNotificationEvent.StatusCode
            };
            // The declaration status event goes out first, built from the same notification fields
            // as the transit event below.
            PublishPubSubEvent("ctcNotificationEvent", declarationNotificationEvent);
         
            // The transit status event also carries the message identifier, message name and
            // notification time, which the declaration event omits.
            var ctcNotificationStatusUpdated = new TransitStatusUpdateNotificationEventPayload
            {   LocalReferenceNumber = ctcNotificationEvent.LocalReferenceNumber,
                MovementReferenceNumber = ctcNotificationEvent.MovementReferenceNumber,
                MessageIdentifier = ctcNotificationEvent.MessageIdentifier,
                MessageName = ctcNotificationEvent.MessageName,
                StatusDateTime = ctcNotificationEvent.StatusDateTimeUtc,
                StatusCode = ctcNotificationEvent.StatusCode,
                NotificationTime = ctcNotificationEvent.NotificationTimeUtc,
                Status = ctcNotificationEvent.Status,
                TraderReference = ctcNotificationEvent.TraderReference
            };
            PublishPubSubEvent("transitStatusUpdateNotification", ctcNotificationStatusUpdated);

            //asynchronously acknoledge notification received.
            var response = new CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Request,
                MessageType = HeliosMessageType.Ctc,
                MessageAction = "SendCtcAcknowledgement",
                MessageContent = string.Empty
            };

            // The acknowledgement has empty content, so the request key, message id and trader
            // reference travel only as metadata.
            response.AddMetaDataValue("RequestKey", "AcknowledgeCtcNotification");
            response.AddMetaDataValue("MessageId", ctcNotificationEvent.MessageIdentifier.ToString());
            response.AddMetaDataValue("TraderReference", ctcNotificationEvent.TraderReference);

            Logger.Debug(x=>x.Message("About to send Ctc Acknowledgement message to Helios gateway for message Id: {0}, Trader Ref: {1}", ctcNotificationEvent.MessageIdentifier.ToString(), ctcNotificationEvent.TraderReference));
            // Posting to the queue is the whole acknowledgement, and no reply is awaited here.
            m_OutboundMessageQueue.Send(response);
        }

        /// <summary>
        /// Shared by notifications and notification responses. "029" uses the trader reference and
        /// LRN to request a TAD report, and "043" uses the trader reference, MRN and message id to
        /// request an unloading permission report. Each path ignores the other's reference, and any
        /// other name is only logged.
        /// </summary>
        private void HandleMessage(string messageName, string traderReference, string localReferenceNumber, string movementReferenceNumber, Guid? messageId)
        {
            switch (messageName)
            {
                case "029":
                    Process029Response(traderReference, localReferenceNumber);
                    break;
                case "043":
                    Process043Response(traderReference, movementReferenceNumber, messageId);
                    break;
                default:
                    Logger.Debug(x => x.Message("Unknown message name [{0}]", messageName));
                    break;
            }
        }

        private void Process029Response(string traderReferenceNumber, string localReferenceNumber)
        {
            Logger.Debug(x=>x.Message("In Process029Response, calling CtcServiceClient.GenerateTadReport with Lrn : {0}, Trader Ref: {1}", localReferenceNumber, traderReferenceNumber));
            GenerateTadReport(traderReferenceNumber, localReferenceNumber);
        }

        private void Process043Response(string traderReference, string movementReferenceNumber, Guid? messageId)
        {
            GenerateUnloadingPermissionReport(traderReference, movementReferenceNumber, messageId);
        }

        private void GenerateTadReport(string traderReference, string localReferenceNumber)
        {          
            // Missing inputs end the call silently here, unlike GenerateUnloadingPermissionReport,
            // which logs a warning.
            if(string.IsNullOrEmpty(traderReference) || string.IsNullOrEmpty(localReferenceNumber))
            {
                return;
            }
            Logger.Debug(x=>x.Message("Calling CtcServiceClient.GenerateTadReport with Lrn : {0}, Trader Ref: {1}", localReferenceNumber, traderReference));

            // CTC service errors are logged and not rethrown, so HandleMessage's callers carry on.
            try
            {
                CtcServiceClient.GenerateTadReport(traderReference, localReferenceNumber);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred calling CTC Service Generate TAD Report.").Exception(e));
            }
        }

        private void GenerateUnloadingPermissionReport(string traderReference, string movementReferenceNumber, Guid? messageId)
        {
            // All four inputs are required. For example, a null messageId or Guid.Empty logs a
            // warning and skips the service call, which is why messageId.Value below cannot fail.
            if (string.IsNullOrEmpty(traderReference) || string.IsNullOrEmpty(movementReferenceNumber) || !messageId.HasValue || messageId == Guid.Empty)
            {
                Logger.Warn(x => x.Message("Unable to generate unloading permission report as one or more inputs null. Mrn : {0}, Trader Ref: {1}, messageId [{2}]", movementReferenceNumber, traderReference, messageId));
                return;
            }
            Logger.Debug(x => x.Message("Calling CtcServiceClient.GenerateTadReport with Mrn : {0}, Trader Ref: {1}, messageId [{2}]", movementReferenceNumber, traderReference, messageId));

            // CTC service errors are logged and not rethrown, so the notification still counts as
            // processed.
            try
            {
                CtcServiceClient.GenerateUnloadingPermissionReport(traderReference, movementReferenceNumber, messageId.Value);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred calling CTC Service Generate Unloading Permission Report.").Exception(e));
            }
        }

        /// <summary>
        /// Finds the log of the original outbound message by its identifier in string form. The
        /// log's MessageType decides which status event is published, and the log's state is then
        /// updated. This method has no try, so a failing lookup, publish or update reaches
        /// ProcessInboundMessage's catch.
        /// </summary>
        private void ProcessTransmissionResult(CtcTransmissionResultEvent transmissionResult)
        {
            Logger.Debug(x=>x.Message("Invoking message log service to get message for original message ID: [{0}]", transmissionResult.MessageIdentifier));
            var existingMessageLog = MessageLogServiceClient.GetMessageByOriginalMessageId(transmissionResult.MessageIdentifier.ToString());
            // No log found means nothing is published and no state is updated; the warning gives
            // one possible cause.
            if (existingMessageLog == null)
            {
                Logger.Warn(x=>x.Message("Unable to locate existing message log for OriginalMessageId: [{0}]. State of message cannot be updated. This could be because this notification has been received before the synchronous response process has completed", transmissionResult.MessageIdentifier));
                return;
            }

            // Unlisted message types publish nothing but still have their log state updated below.
            switch (existingMessageLog.MessageType)
            {
                case "SendCtcDeclaration":
                case "CancelCtcDeclaration":
                    HandleCtcDeclaration(transmissionResult);
                    break;
                case "SendCtcArrival":
                    HandleCtcArrival(transmissionResult);
                    break;
                case "SendCtcUnloadingRemarks":
                    HandleCtcUnloadingRemarks(transmissionResult);
                    break;
            }
            
            // Runs for every log that was found. For example, a SendCtcArrival result with
            // TransmissionSuccess false publishes an arrival status event and then sets the log
            // state to "Failure".
            UpdateMessageLog(existingMessageLog, transmissionResult.TransmissionSuccess ? "Transmitted" : "Failure");
        }

        /// <summary>
        /// Unloading remarks are keyed by MRN and trader reference, and the status date is the
        /// local time of processing rather than a time from the event.
        /// </summary>
        private void HandleCtcUnloadingRemarks(CtcTransmissionResultEvent transmissionResult)
        {
            Logger.Debug(x=>x.Message("Processing CTC unloading remarks transmission result for unloading remarks with trader reference: [{0}] and MRN: [{1}]", transmissionResult.TraderReference, transmissionResult.MovementReferenceNumber));
            var mpeNotificationEvent = new CtcUnloadingRemarksStatusUpdateEventPayload
            {
                MovementReferenceNumber = transmissionResult.MovementReferenceNumber,
                TraderReference = transmissionResult.TraderReference,
                UnloadingRemarksStatus = transmissionResult.CtcStatusText,
                UnloadingRemarksStatusCode = transmissionResult.CtcStatus,
                UnloadingRemarksStatusDate = DateTime.Now
            };
            PublishPubSubEvent("ctcUnloadingRemarksStatusUpdateEvent", mpeNotificationEvent);
        }

        /// <summary>
        /// Arrivals are keyed by MRN and trader reference, and the status date is the local
        /// processing time.
        /// </summary>
        private void HandleCtcArrival(CtcTransmissionResultEvent transmissionResult)
        {
            Logger.Debug(x=>x.Message("Processing CTC Arrival transmission result for Arrival with trader reference: [{0}] and MRN: [{1}]", transmissionResult.TraderReference, transmissionResult.MovementReferenceNumber));
            var mpeNotificationEvent = new CtcArrivalStatusUpdateEventPayload()
            {
                MovementReferenceNumber = transmissionResult.MovementReferenceNumber,
                TraderReference = transmissionResult.TraderReference,
                ArrivalStatus = transmissionResult.CtcStatusText,
                ArrivalStatusCode = transmissionResult.CtcStatus,
                ArrivalStatusDate = DateTime.Now
            };
            PublishPubSubEvent("ctcArrivalStatusUpdateEvent", mpeNotificationEvent);
        }

        /// <summary>
        /// Sending and cancelling a declaration share this handler, which is keyed by LRN instead
        /// of MRN.
        /// </summary>
        private void HandleCtcDeclaration(CtcTransmissionResultEvent transmissionResult)
        {
            Logger.Debug(x => x.Message("Processing CTC declaration transmission result for declaration with trader reference: [{0}] and LRN: [{1}]", transmissionResult.TraderReference, transmissionResult.LocalReferenceNumber));
            var mpeNotificationEvent = new CtcDeclarationStatusUpdateEventPayload
            {
                LocalReferenceNumber = transmissionResult.LocalReferenceNumber,
                TraderReference = transmissionResult.TraderReference,
                DeclarationStatus = transmissionResult.CtcStatusText,
                DeclarationStatusCode = transmissionResult.CtcStatus,
                DeclarationStatusDate = DateTime.Now
            };
            PublishPubSubEvent("ctcDeclarationStatusUpdateEvent", mpeNotificationEvent);
        }

        /// <summary>
        /// Changes the fetched log in place, overwriting SentOn with the current local time, and
        /// then sends the whole log back as a DTO. Exceptions from the service propagate to the
        /// caller.
        /// </summary>
        private void UpdateMessageLog(IMessageLog existingMessageLog, string state)
        {
            existingMessageLog.State = state;
            existingMessageLog.SentOn = DateTime.Now;

            Logger.Debug(x=>x.Message("Invoking message log service to update state for message for original message ID: [{0}]", existingMessageLog.OriginalMessageId));

            MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest
                                                         {
                                                             MessageLog = MessageLogDtoMapper.ToDto(existingMessageLog)
                                                         });
        }
        /// <summary>
        /// Records an inbound payload as a new log with direction "IN", the whole payload
        /// serialised to XML, and no entity link. The caller chooses the state and type.
        /// </summary>
        private void CreateMessageLog(global::CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload message, string state, string messageType)
        {
            try
            {
                // One captured timestamp keeps SentOn and ModifiedOn identical.
                var dateTimeNow = DateTime.Now;

                MessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                                                             {
                                                                 MessageLog = new CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto.MessageLogDto
                                                                                  {
                                                                                      Message = m_XmlSerialization.SerializeObjectToXml(message),
                                                                                      Direction = "IN",
                                                                                      Gateway = "CTC via Helios",
                                                                                      ProcessUri = string.Empty,
                                                                                      MessageType = messageType,
                                                                                      EntityType = null,  
                                                                                      EntityId = null, 
                                                                                      SentOn = dateTimeNow,
                                                                                      ModifiedOn = dateTimeNow,
                                                                                      State = state
                                                                                  }
                                                             });
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to create message log").Exception(e));
                // Rethrown after logging, so a failure to log a failure escapes
                // ProcessInboundMessage.
                throw;
            }
        }

        /// <summary>
        /// Serialises the payload to XML and publishes it synchronously to every subscriber as a
        /// "multicast" message from "MpeService", using the event name as the operation. Exceptions
        /// are not caught here.
        /// </summary>
        private void PublishPubSubEvent(string eventName, object objectToSerialise)
        {           
            string serializedPayload = m_XmlSerialization.SerializeObjectToXml(objectToSerialise);            

            var message = new PublicationMessage()
            {
                Sender = "MpeService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };
            Logger.Debug(x=>x.Message("Invoking Publication service to notify CTC declaration status update with event name: [{0}] and payload: [{1}]", eventName, serializedPayload));
            PublisherService.PublishMessageSync(message);
        }

        /// <summary>
        /// Private JSON shape for the body of a notification response. The attribute silences the
        /// analyser because only Json.NET creates instances, through reflection.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        private class Message
        {
            public string MessageName { get; set; }

            public string TraderReferenceNumber { get; set; }

            public string LocalReferenceNumber { get; set; }

            public string MovementReferenceNumber { get; set; }
        }

        /// <summary>
        /// Top-level shape that HandleNotificationResponse deserialises MessageContent into, and it
        /// too is created only by Json.NET.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        private class CtcMessageResponse
        {
            public Message Message { get; set; }

            public int StatusCode { get; set; }
        }
    }
}
