/*
 * Handles messages that arrive from the Helios gateway on the CCS-UK channel, choosing the work by
 * the payload's communication type. Request errors mark the matching outbound message log as a
 * communication error. Notifications cause a fetch request to be posted back to the Helios
 * outbound queue. Notification responses carry an EDIFACT message that is parsed and then either
 * queued to the message broker as an FSN with no agent inventory yet, or forwarded to the
 * orchestration engine inbound queue. Any exception on that path is logged and recorded as an
 * inbound "MPE Failure" message log.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Ccsuk.Properties;
using CYRETIX.Sequoia.MessageBroker.MessagingQueue;
using CYRETIX.Sequoia.Mpe.Ccsuk.HeliosContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Ccsuk
{
    public class CcsukInboundMessageService : ICcsukInboundMessageService
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type, found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private IMessageLogServiceClient m_MessageLogServiceClient;
        private readonly MessageQueueWrapper<HeliosMessagePayload> m_HeliosOutboundMessageQueue;
        private readonly MessageQueueWrapper<CargoMessage> m_OrchestrationEngineInboundMessageQueue;
        private readonly IMessageBrokerServiceQueue m_MessageBrokerServiceQueue;
        private readonly IAgentInventoryServiceClient m_AgentinventoryServiceClient;

        /// <summary>
        /// The first access asks the factory for a client and stores it in the field, and later
        /// accesses reuse it. The agent inventory client, by contrast, is fetched once in the
        /// constructor.
        /// </summary>
        private IMessageLogServiceClient MessageLogServiceClient
        {
            get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        /// <summary>
        /// Both posting queues are opened here from the configured Settings.Default paths, so every
        /// send later in the class reuses these two wrappers.
        /// </summary>
        public CcsukInboundMessageService(IServiceClientFactory serviceClientFactory, IMessageBrokerServiceQueue messageBrokerServiceQueue, IXmlSerialization xmlSerialization)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_XmlSerialization = xmlSerialization;
            m_HeliosOutboundMessageQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
            m_OrchestrationEngineInboundMessageQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue(Settings.Default.OrchestrationEngineInbound);
            m_AgentinventoryServiceClient = serviceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();
            m_MessageBrokerServiceQueue = messageBrokerServiceQueue;
        }

        /// <summary>
        /// Exceptions thrown while handling the payload do not reach the caller, because the catch
        /// turns them into a failure log. A failure inside CreateMessageLog is the exception: it is
        /// rethrown and escapes.
        /// </summary>
        public void ProcessInboundMessage(HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message("A message has arrived"));

                switch (messagePayload.CommunicationType)
                {
                    // A success only needs a log entry, and no state changes.
                    case MessageCommunicationType.RequestSuccess:
                        Logger.Debug(x => x.Message("Received a request success with Message Id: [{0}]", messagePayload.GetMetaDataValue("MessageId")));
                        break;
                    case MessageCommunicationType.RequestError:
                        // The "MessageId" metadata value is the key for finding the outbound
                        // message log that failed to send.
                        var messageIdentifier = messagePayload.GetMetaDataValue("MessageId");
                        Logger.Error(x => x.Message("Message with MessageLogID: [{0}] failed when attempting to send the message to Helios. Updating message log state to indicate that there was a communication error. For more information as to why this might have failed, see the Helios Gateway service logs.", messageIdentifier));

                        // get message log based on message id from the payloadRequest
                        var messageLog = MessageLogServiceClient.GetMessageByMessageId(messageIdentifier);

                        // When no log matches, the method returns quietly. This bypasses the
                        // catch, so no "MPE Failure" log is written.
                        if (messageLog == null)
                        {
                            Logger.Error(x => x.Message("Unable to find outbound message by MessageID: [{0}] to update with Communication Error.", messageIdentifier));
                            return;
                        }

                        // Only State is changed. The whole log is then mapped back to a DTO and
                        // sent as an update.
                        messageLog.State = "Communication Error";
                        MessageLogServiceClient.UpdateMessageLog(new UpdateMessageLogRequest { MessageLog = MessageLogDtoMapper.ToDto(messageLog) });
                        Logger.Debug(x => x.Message("Message Log updated"));
                        break;
                    case MessageCommunicationType.Notification:
                        Logger.Debug(x => x.Message("Helios notification received. About to deserialise"));
                        // The content is JSON in two layers: an outer event whose Message property
                        // is itself a JSON string. That string is deserialised again below into a
                        // NotificationMessage that carries the Helios message id. A null result at
                        // either step makes the next dereference throw into the catch.
                        var deserialisedNotificationMessage = JsonConvert.DeserializeObject<HeliosCcsukEdiMessageReceivedEventMessage>(messagePayload.MessageContent);
                        Logger.Debug(x => x.Message("Successfully deserialised event with event name: [{0}]. Message content is: [{1}]", deserialisedNotificationMessage.EventName, deserialisedNotificationMessage.Message));

                        var notificationMessage = JsonConvert.DeserializeObject<NotificationMessage>(deserialisedNotificationMessage.Message);

                        Logger.Debug(x => x.Message("Notification is related to HeliosMessageID: [{0}]", notificationMessage.MessageIdentifier));
                        // The notification carries only an id. Here a request for the message body
                        // is queued, and nothing else is done.
                        GetNotifications(notificationMessage.MessageIdentifier);
                        break;

                    case MessageCommunicationType.NotificationResponse:
                        // handled the same way as notification responses
                        ProcessNotificationResponseMessage(messagePayload);

                        break;
                    default:
                        // Any other communication type also ends in the catch and is recorded as
                        // an MPE Failure.
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to process a response message").Exception(ex));

                // The state and the message type are both "MPE Failure". The stored message is the
                // whole payload serialised to XML.
                CreateMessageLog(messagePayload, "MPE Failure", "MPE Failure");
            }
        }

        /// <summary>
        /// The content is a HeliosEdifactResponse whose EdifactMessage is parsed into a typed
        /// message. Only an FsnMessage can be diverted to the broker queue. Everything else, and
        /// any FSN that ProcessFsnMessage declines, is forwarded unchanged to the orchestration
        /// engine.
        /// </summary>
        private void ProcessNotificationResponseMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("About to deserialise message content: [{0}]", messagePayload.MessageContent));
            var heliosEdifactResponse = JsonConvert.DeserializeObject<HeliosEdifactResponse>(messagePayload.MessageContent);

            Logger.Debug(x => x.Message("Loading message provider"));
            var provider = new EdiMessageProvider();

            Logger.Debug(x => x.Message("Got provider, now creating message"));

            var message = provider.CreateMessageFromContent(heliosEdifactResponse.EdifactMessage);

            //If the RecipientAddress starts with CUKAIR98 then we know it is a CIMFSN that we have simulated and created ourselves.
            //If the RecipientAddress is a 14 character badge code with a number in the 9th character then we know it is CCSUK and we can process it off into an AgentInventory
            var fsnMessage = message as FsnMessage;
            if (fsnMessage != null)
            {
                // The FSN path is taken when the address is not 14 characters long, or when its
                // ninth character (index 8) is a digit. For example, a 14-character address with a
                // letter at index 8 skips the path and is forwarded. Because of short-circuiting,
                // Substring is only reached for 14-character addresses. A null address throws.
                if (fsnMessage.RecipientAddress.Length != 14 || char.IsNumber(fsnMessage.RecipientAddress.Substring(8, 1), 0))
                {
                    Logger.Debug(x => x.Message("FSN is for an Agent Inventory, Message RecipientAddress: [{0}]", fsnMessage.RecipientAddress));
                    // A false result falls through to the normal forwarding below.
                    if (ProcessFsnMessage(fsnMessage, heliosEdifactResponse))
                    {
                        return;
                    }
                }
            }

            Logger.Debug(x => x.Message("Deserialised message content with Helios MessageLogIdentifier: [{0}]", heliosEdifactResponse.MessageLogIdentifier));
            Logger.Debug(x => x.Message("Deserialised edifact message content: [{0}]", heliosEdifactResponse.EdifactMessage));

            Logger.Debug(x => x.Message("Forwarding message to orchestration engine inbound message queue"));
            // ReceiveTime is local time, not UTC.
            m_OrchestrationEngineInboundMessageQueue.Send(new CargoMessage
            {
                Message = heliosEdifactResponse.EdifactMessage,
                ReceiveTime = DateTime.Now,
                Gateway = "CCS-UK via Helios"
            });
        }

        /// <summary>
        /// Returns true when no agent inventory exists for the FSN's key and the message has been
        /// handed to the broker queue. Returns false when one already exists, so the caller
        /// forwards the FSN to the orchestration engine instead.
        /// </summary>
        private bool ProcessFsnMessage(FsnMessage message, HeliosEdifactResponse heliosEdifactResponse)
        {
            var shedCode = message.ShedCode;
            var airportOfArrival = message.AirportOfArrival;
            var airlinePrefix = message.AirlinePrefix;
            var airWaybillNumber = message.AirWaybillNumber;
            var houseAirWaybillNumber = message.HouseAirWaybillNumber;
            var splitNumber = message.SplitNumber;
            string nominatedAgent = null;
            // Addresses starting "CUKAIR98" leave nominatedAgent null, so the inventory lookup
            // runs without an agent. Any other address is resolved to an agent through the badge
            // code lookup for Ccsuk WarehouseRightAccess on CIMFSN.
            if (!message.RecipientAddress.StartsWith("CUKAIR98"))
            {
                var lookup = new CodeLookupImpl();
                nominatedAgent = lookup.LookupBadgeCode("Ccsuk", message.RecipientAddress, CodeType.WarehouseRightAccess, "CIMFSN");
                Logger.Debug(x => x.Message("Agent Inventory nominatedAgent agent: [{0}]", nominatedAgent));
            }
            // The NoLock lookup takes the same seven values that make up the natural key below.
            var existingAgentInventory = m_AgentinventoryServiceClient.GetAgentInventoryNoLock(shedCode, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber, nominatedAgent);

            if (existingAgentInventory != null)
            {
                return false; // for now default behaviour
            }

            // string.Join writes a null element as an empty string. So values A, B, C, D, E, F
            // with no nominated agent give "A,B,C,D,E,F," with a trailing comma.
            var naturalKey = string.Join(",", shedCode, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber, nominatedAgent);
            // The detail carries the raw EDIFACT text and the local time when it was queued.
            var fsnMessageDetail = new FsnMessageDetail(naturalKey, heliosEdifactResponse.EdifactMessage, DateTime.Now);

            Logger.Debug(x => x.Message("An AgentInventory was not found for CIMFSN with key: [{0}], Enqueing message...", naturalKey));
            m_MessageBrokerServiceQueue.EnqueueFsn(fsnMessageDetail);

            return true;
        }

        /// <summary>
        /// Builds a Notification payload with the action "GetCcsukMessageById" and the Helios id,
        /// and posts it to the Helios outbound queue. This method only sends; it receives nothing
        /// back.
        /// </summary>
        private void GetNotifications(Guid messageId)
        {
            Logger.Debug(x => x.Message("Invoking Helios Gateway to fetch notification message for HeliosMessageID: [{0}]", messageId));

            var outboundHeliosMessagePayload = new HeliosMessagePayload
            {
                CommunicationType = MessageCommunicationType.Notification,
                MessageAction = "GetCcsukMessageById",
                HeliosMessageId = messageId,
                MessageType = HeliosMessageType.Ccsuk
            };
            m_HeliosOutboundMessageQueue.Send(outboundHeliosMessagePayload);
        }

        /// <summary>
        /// Writes an inbound log entry for the CCS-UK via Helios gateway, with the payload
        /// serialised to XML. Its entity fields are null and its process URI is empty. SentOn and
        /// ModifiedOn share one timestamp, so both show the same instant. A failure is logged and
        /// then rethrown to the caller.
        /// </summary>
        private void CreateMessageLog(HeliosMessagePayload message, string state, string messageType)
        {
            try
            {
                var now = DateTime.Now;

                MessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                {
                    MessageLog = new MessageLogDto
                    {
                        Message = m_XmlSerialization.SerializeObjectToXml(message),
                        Direction = "IN",
                        Gateway = "CCS-UK via Helios",
                        ProcessUri = string.Empty,
                        MessageType = messageType,
                        EntityType = null,
                        EntityId = null,
                        SentOn = now,
                        ModifiedOn = now,
                        State = state
                    }
                });
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to create message log").Exception(e));
                throw;
            }
        }
    }
}
