/*
 * Turns EDI messages into text, records their details on a message log, looks up a badge code, and
 * posts each message to an outbound message queue chosen by gateway name. SendMessageToGateway
 * does the shared work and then either posts at once or buffers a MessageSendDetail.
 * SendAllQueuedMessages later drains that buffer in arrival order and upserts each log. Gateway
 * proxies are cached by name in a dictionary used by both paths. The buffered path depends on that
 * cache, because a name is always cached before its message is buffered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.Mpe.Common.Properties;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{

    /// <summary>
    /// This class is responsible for the resolution of an instance of the correct Gateway proxy, given a Gateway name. It 
    /// is also responsible for caching the instances of the proxy, to avoid hundreds of superflous instances being 
    /// created for the service gateway.
    /// </summary>
    public class MessageSender
    {

        #region Private Fields

        private readonly ICodeLookup m_CodeLookupService;
        private readonly Queue<MessageSendDetail> m_MessageSendQueue = new Queue<MessageSendDetail>();
        private readonly Dictionary<string, GenericGatewayProxy> m_GatewayProxies = new Dictionary<string, GenericGatewayProxy>();

        #endregion

        #region Constructor(s)

        public MessageSender(ICodeLookup codeLookup)
        {
            m_CodeLookupService = codeLookup;
        }


        #endregion

        #region Public Members

        public void SendMessageToGateway(IEdiMessage ediMessageToSend, string gatewayName, MessageLogContext messageLogContext, CodeType codeType, SendAction sendAction)
        {
            Check.ArgumentNotNull(ediMessageToSend, "ediMessageToSend");
            Check.ArgumentNotNullString(gatewayName, "gatewayName");
            Check.ArgumentNotNull(messageLogContext, "messageLogContext");
            // A codeType of None is rejected before the message is built, so the log is left
            // untouched for that input.
            if (codeType == CodeType.None) throw new ArgumentException("codeType");

            Logger.Debug("building message content from IEdiMessage object");
            string messageToSend = ediMessageToSend.MessageBuild();

            // The log's content fields are set before the badge lookup and the proxy resolution.
            // If either of those throws, the log already holds the built message but its State is
            // unchanged.
            UpdateMessageLogWithMessageDetail(messageToSend, ediMessageToSend, messageLogContext.MessageLog);

            string badgeForSourceMessage = LookupBadgeFromGateway(ediMessageToSend, gatewayName, codeType);

            Logger.Debug("Resolving instance of gateway service proxy");

            // Resolving the proxy here, even on the buffered path, puts it in the cache that
            // SendAllQueuedMessages indexes directly. An unknown gateway name throws
            // ArgumentException before anything is sent or queued.
            var gatewayProxy = GetGatewayProxy(gatewayName);

            // Training mode is on only when the UNB test indicator is exactly "1". Null, empty,
            // "0" or " 1" all leave it false.
            bool requiresTrainingMode = false;
            if(!string.IsNullOrEmpty(ediMessageToSend.Unb.TestIndicator))
            {
                requiresTrainingMode = (ediMessageToSend.Unb.TestIndicator == "1");
            }
            

            // The enum's extra names share values with Send and CacheForSendingLater, so they land
            // in these two cases. Only an integer cast to some other value reaches the default.
            switch (sendAction)
            {
                case SendAction.Send:
                    Logger.Debug("Sending message to gateway via proxy");
                    gatewayProxy.Send(messageToSend, ediMessageToSend.MessageId, badgeForSourceMessage, gatewayName,requiresTrainingMode);
                    // On this path the log is only marked Sent in memory; this method does not
                    // upsert it.
                    UpdateMessageLogWithSendAttempt(messageLogContext.MessageLog);
                    break;

                case SendAction.CacheForSendingLater:
                    Logger.Debug("Queueing request to send message to gateway...");
                    m_MessageSendQueue.Enqueue(new MessageSendDetail(messageToSend, ediMessageToSend.MessageId, badgeForSourceMessage, gatewayName, messageLogContext,requiresTrainingMode));
                    // The log is marked "Queued" in memory only; SendAllQueuedMessages later
                    // overwrites the state with "Sent" and upserts it.
                    UpdateMessageLogAsMessageQueued(messageLogContext.MessageLog);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("sendAction");
            }
        }


        public void SendAllQueuedMessages()
        {
            // Messages go out in the order they were queued. Each item is dequeued before it is
            // sent, so if Send throws, that item leaves the buffer while the rest stay for a later
            // call.
            while (m_MessageSendQueue.Any())
            {
                Logger.Debug("Sending message to gateway via proxy");

                var messageSendDetail = m_MessageSendQueue.Dequeue();
                // The indexer finds the proxy because SendMessageToGateway cached it under this
                // exact name before queueing.
                m_GatewayProxies[messageSendDetail.GatewayName].Send(messageSendDetail.MessageToSend, messageSendDetail.MessageId, messageSendDetail.Badge, messageSendDetail.GatewayName,messageSendDetail.RequiresTrainingMode);
                UpdateMessageLogWithSendAttempt(messageSendDetail.MessageLogContext.MessageLog);
                // The context's own MessageLog is passed, so the first upsert creates the record
                // and replaces MessageLog with the service's returned copy.
                messageSendDetail.MessageLogContext.UpsertMessageLog(messageSendDetail.MessageLogContext.MessageLog);
            }
        }



        private void UpdateMessageLogAsMessageQueued(IMessageLog messagelog)
        {
            var dateTimeNow = DateTime.Now;
            messagelog.ModifiedOn = dateTimeNow;
            messagelog.State = "Queued";
        }

        /// <summary>
        /// SentOn and ModifiedOn take one shared timestamp, so the two always agree.
        /// </summary>
        private void UpdateMessageLogWithSendAttempt(IMessageLog messagelog)
        {
            var dateTimeNow = DateTime.Now;
            messagelog.SentOn = dateTimeNow;
            messagelog.ModifiedOn = dateTimeNow;
            messagelog.State = "Sent";
        }

        #endregion

        #region Private Members

        private GenericGatewayProxy GetGatewayProxy(string gatewayName)
        {
            GenericGatewayProxy gatewayProxyToUse;

            // The cache key is the name exactly as passed, while the switch matches it upper-cased
            // and trimmed. So "cns" and "CNS " each get their own proxy for the same queue.
            if (!m_GatewayProxies.TryGetValue(gatewayName, out gatewayProxyToUse))
            {
                switch (gatewayName.ToUpper().Trim())
                {
                    case "CCSUK":
                        {
                            gatewayProxyToUse = new GenericGatewayProxy(Settings.Default.CcsukIntermediaryGatewayOutboundQueueName);
                            break;
                        }
                    case "CNS":
                        {
                            gatewayProxyToUse = new GenericGatewayProxy(Settings.Default.CnsGatewayOutboundMessageQueueName);
                            break;
                        }
                    case "MCP":
                        {
                            gatewayProxyToUse = new GenericGatewayProxy(Settings.Default.McpGatewayOutboundMessageQueueName);
                            break;
                        }
                    case "NCTS":
                        {
                            gatewayProxyToUse = new GenericGatewayProxy(Settings.Default.NctsGatewayOutboundMessageQueueName);
                            break;
                        }
                    case "DRABENIX":
                        {
                            gatewayProxyToUse = new GenericGatewayProxy(Settings.Default.DrabenixGatewayOutboundMessageQueueName);
                            break;
                        }
                    case "EMAIL":
                        {
                            
                            gatewayProxyToUse = new GenericGatewayProxy(Settings.Default.EmailGatewayOutboundMessageQueueName);
                            break;
                        }
                    default:
                        {
                            // Unrecognised names throw before anything is cached, so a repeat call
                            // with the same name throws again.
                            throw new ArgumentException("gatewayName");
                            
                        }
                }
                m_GatewayProxies.Add(gatewayName, gatewayProxyToUse);
            }
            return gatewayProxyToUse;
        }


        private string LookupBadgeFromGateway(IEdiMessage sourceMessage, string gatewayName, CodeType codeType)
        {
            // The party key passed to the lookup is the message's sender address.
            var recipientAsInternalPartyKey = sourceMessage.SenderAddress;

            try
            {
                Logger.Debug("About to set badge code using lookup service");
                Logger.DebugFormat("Looking up badge code using following params - Gateway {0}, Pima {1}, CodeType {2}, MessageType {3}", gatewayName, recipientAsInternalPartyKey, codeType, sourceMessage.MessageType);
                return m_CodeLookupService.LookupBadgeCode(gatewayName, recipientAsInternalPartyKey, codeType, sourceMessage.MessageType);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
        }

        private void UpdateMessageLogWithMessageDetail(string builtMessage, IEdiMessage sourceMessage, IMessageLog messageLog)
        {
            Logger.DebugFormat("Updating MessageLog id: {0}", messageLog.Id);
            messageLog.Recipient = sourceMessage.RecipientAddress;
            messageLog.Sender = sourceMessage.SenderAddress;

            messageLog.Message = builtMessage;
            messageLog.CharacterSet = sourceMessage.CharacterSet.Name;
            messageLog.ModifiedOn = DateTime.Now;
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Wraps one outbound queue name and one poster, which is reused for every send through
        /// this proxy. The poster itself opens a posting queue for each message.
        /// </summary>
        private class GenericGatewayProxy
        {
            #region Private Fields

            private readonly GatewayMessageQueuePoster m_GatewayProxy;
            private readonly string m_MessageQueueName;

            #endregion

            #region Constructors

            public GenericGatewayProxy(string messageQueueName)
            {
                m_GatewayProxy = new GatewayMessageQueuePoster();
                m_MessageQueueName = messageQueueName;
            }

            #endregion

            #region Public Members

            public void Send(string messageToSend, string messageId, string badge, string gateway,bool requiresTrainingMode)
            {
                // CCSUK messages are built by CcsukMessage.Create from only the text and id, so
                // the badge and training flag are not carried on that path. Every other gateway
                // gets a CargoMessage with all four values. The comparison ignores case, so any
                // casing of the name matches.
                if (gateway.Equals("CCSUK", StringComparison.InvariantCultureIgnoreCase))
                {
                    m_GatewayProxy.SendMessage(CcsukMessage.Create(messageToSend, messageId), m_MessageQueueName);
                }
                else
                {
                    var messageToSendThroughCargoGateway = new CargoMessage
                                                               {
                                                                   Message = messageToSend,
                                                                   Badge = badge,
                                                                   MessageId = messageId,
                                                                   RequiresTrainingMode = requiresTrainingMode
                                                               };
                    m_GatewayProxy.SendMessage(messageToSendThroughCargoGateway, messageId, m_MessageQueueName);
                }
            }

            #endregion
    
        }


        private class GatewayMessageQueuePoster
        {
            public void SendMessage(CargoMessage messageToSend, string messageId, string messageQueueName)
            {
                var postingQueue = CreatePostingQueue<CargoMessage>(messageQueueName);

                // The queue's status is checked before each send. A faulted queue raises
                // CommunicationObjectFaultedException, which propagates out of
                // SendMessageToGateway or SendAllQueuedMessages.
                if (postingQueue.Status != MessageQueueStatusEnum.Faulted)
                {
                    Logger.Debug(x=>x.Message("Abount to send message ID: {0}", messageId));
                    postingQueue.Send(messageToSend);
                }
                else
                {
                    Logger.Error("The message queue is in a faulted state");
                    throw new CommunicationObjectFaultedException("The message queue is in a faulted state");
                }
            }

            public void SendMessage(CcsukMessage ccsukMessage, string messageQueueName)
            {
                var postingQueue = CreatePostingQueue<CcsukMessage>(messageQueueName);

                if (postingQueue.Status != MessageQueueStatusEnum.Faulted)
                {
                    Logger.Debug(x=>x.Message("About to send message ID: {0}", ccsukMessage.MessageId));
                    postingQueue.Send(ccsukMessage);
                }
                else
                {
                    Logger.Error("The message queue is in a faulted state");
                    throw new CommunicationObjectFaultedException("The message queue is in a faulted state");
                }
            }

            private MessageQueueWrapper<TPayload> CreatePostingQueue<TPayload>(string messageQueueName)
            {
                var messageQueue = MessageQueueWrapper<TPayload>.CreatePostingQueue(messageQueueName);
                return messageQueue;
            }
        }

        /// <summary>
        /// Captures everything needed at queue time (built text, id, badge, gateway name, training
        /// flag and log context), so the later send needs no new lookup and no rebuild of the
        /// message.
        /// </summary>
        private class MessageSendDetail
        {
            public string MessageToSend { get; private set; }
            public string MessageId { get; private set; }
            public string Badge { get; private set; }
            public string GatewayName { get; private set; }
            public bool RequiresTrainingMode { get; set; }
            public MessageLogContext MessageLogContext { get; private set; }

            public MessageSendDetail(string messageToSend, string messageId, string badge, string gateway, MessageLogContext messageLogContext, bool requiresTrainingMode)
            {
                MessageToSend = messageToSend;
                MessageId = messageId;
                Badge = badge;
                GatewayName = gateway;
                MessageLogContext = messageLogContext;
                RequiresTrainingMode = requiresTrainingMode;
            }
        }


        #endregion

        #region Public Enumerations

        public enum SendAction{
            Send,
            CacheForSendingLater,
            // The name that the QUANEBEX MPE (200) queues its messages under; its updater sends them all at the end.
            Auto = CacheForSendingLater,
            // The names that the import and export MPEs (043, 122) send under: they send each message at once (nothing of theirs
            // sends a cache later).
            QueueIn = Send,
            Transmit = Send
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// A static logger named after MessageSender; the nested classes log through it as well.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
