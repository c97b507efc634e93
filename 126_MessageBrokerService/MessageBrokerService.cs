/*
 * Routes cargo messages between a gateway and an orchestration engine, holding back the kinds that
 * must be handled one at a time per group. Start reads the matcher groups from app.config,
 * subscribes to the gateway and notification queues, resends stored pending messages, then starts
 * the auto-reprocess and FSN controllers. Gateway messages that match a configured group, or are
 * CTC IE028/IE029, go to the arrived controller under a group identifier. All other gateway
 * messages are sent straight to the engine. Each processed-event notification removes the finished
 * message for its group and forwards the next one. m_SyncObject is shared with the arrived
 * controller, and m_AutoReprocessSyncObject with the auto-reprocess controller.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.MessageBroker.Configuration;
using System.Reflection;
using CYRETIX.Sequoia.MessageBroker.GroupIdentifer;
using CYRETIX.Sequoia.MessageBroker.MessagingQueue;
using CYRETIX.Sequoia.MessageBroker.Properties;
using CYRETIX.Sequoia.Service.Contracts.PublishedEvents;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages;
using Newtonsoft.Json;
using System.Globalization;
using System.Runtime.CompilerServices;


namespace CYRETIX.Sequoia.MessageBroker
{
    public class MessageBrokerService : IMessageBrokerService
    {
        /// <summary>
        /// Inflates raw message text so a group identifier provider can read it.
        /// </summary>
        private readonly IMessageProvider m_MessageProvider;
        private readonly IMessageGroupIdentifierProviderFactory m_GroupIdentifierProviderFactory;
        private readonly IMessageBrokerArrivedController m_BrokerArrivedController;
        private readonly IMessageBrokerServiceQueue m_MessageBrokerServiceQueue;
        /// <summary>
        /// The three queue wrappers are null until Start runs, which is why Stop checks each one.
        /// </summary>
        private MessageQueueWrapper<CargoMessage> m_InboundFromGateway;
        private MessageQueueWrapper<CargoMessage> m_QueueToOrchestrationEngine;
        private MessageQueueWrapper<MessageProcessedEvent> m_InboundFromOrchestrationEngine;
        /// <summary>
        /// Guards the per-group broker queue. The same object is passed to the arrived controller,
        /// so arrivals and notifications for a group cannot interleave.
        /// </summary>
        private readonly object m_SyncObject = new object();
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IAutoReprocessController m_AutoReprocessController;
        /// <summary>
        /// One inner list per configured matcher, holding that matcher's values in configuration
        /// order. It is filled by ReadConfiguration and turned into a regex for each inbound
        /// message.
        /// </summary>
        private List<List<string>> m_GroupOfMatchGroups;
        /// <summary>
        /// Resolved lazily on the first inbound message that is matched against the groups, then
        /// reused.
        /// </summary>
        private IEnumerable<IEdiCharacterSet> m_CharacterSets;
        /// <summary>
        /// Handed to the auto-reprocess controller in Start and held for the whole of each gateway
        /// message, so the two never run at the same time.
        /// </summary>
        private readonly object m_AutoReprocessSyncObject = new object();
        private readonly IProcessFsnMessageController m_ProcessFsnMessageController;

        public MessageBrokerService(IMessageProvider messageProvider, 
            IMessageGroupIdentifierProviderFactory groupIdentifierProviderFactory,
            IMessageBrokerArrivedController brokerArrivedController,
            IMessageBrokerServiceQueue messageBrokerServiceQueue, 
            IUnityContainer unityContainer,
            IAutoReprocessController autoReprocessController,
            IProcessFsnMessageController processFsnMessageController)
        {
            m_MessageProvider = messageProvider;
            m_GroupIdentifierProviderFactory = groupIdentifierProviderFactory;
            m_BrokerArrivedController = brokerArrivedController;
            m_MessageBrokerServiceQueue = messageBrokerServiceQueue;
            m_InjectionContainer = unityContainer;
            m_AutoReprocessController = autoReprocessController;
            m_ProcessFsnMessageController = processFsnMessageController; 
        }

        public void Start()
        {
            m_Logger.Info("Starting the Message broker service");
            // Must run before any gateway message is handled, since the pattern built in
            // OnInboundMessageArrived reads m_GroupOfMatchGroups.
            ReadConfiguration();
            m_InboundFromGateway = MessageQueueWrapper<CargoMessage>.CreateListeningQueue(Settings.Default.InboundQueueFromGateway);
            m_InboundFromGateway.MessageArrived += OnInboundMessageArrived;
            // The outbound queue belongs to the arrived controller, so direct sends and controller
            // sends go to the same place. It has to be assigned before ProcessPendingMessages uses
            // it.
            m_QueueToOrchestrationEngine = m_BrokerArrivedController.QueueToOrchestrationEngine;
            m_InboundFromOrchestrationEngine = MessageQueueWrapper<MessageProcessedEvent>.CreateListeningQueue(Settings.Default.MessageBrokerInboundQueueName);
            m_InboundFromOrchestrationEngine.MessageArrived += OnNotificationMesssageArrived;
            ProcessPendingMessages();
            m_AutoReprocessController.Start(m_AutoReprocessSyncObject);
            m_ProcessFsnMessageController.Start();
        }

        private void ReadConfiguration()
        {
            m_Logger.Debug("Reading configuration from the hosting process app.config.");
            // If the section is missing, config is null and the loop below throws, so Start fails.
            var config = ConfigurationManager.GetSection("messageBrokerConfiguration") as MessageBrokerConfigurationSection;

            m_GroupOfMatchGroups = new List<List<string>>();

            foreach (MatcherConfigurationElement matchConfig in config.Matchers)
            {
                var group = new List<string>();
                foreach (MatchItemConfigurationElement matchValue in matchConfig.MatchValues)
                {
                    group.Add(matchValue.Value);
                }
                m_GroupOfMatchGroups.Add(group);
            }
        }


        private void OnNotificationMesssageArrived(object sender, MessageArrivedEventArgs<MessageProcessedEvent> e)
        {
            try
            {
                m_Logger.Debug(x => x.Message("A notification message has arrived, attempting to lock for group ID {0}", e.ArrivedContent.MessageGroupIdentifier));
                lock (m_SyncObject)
                {
                    m_Logger.Debug(x => x.Message("A notification message has arrived; now locked for group ID {0}", e.ArrivedContent.MessageGroupIdentifier));
                    // The notification means the message at the head of this group's queue is
                    // done, so it is removed before the next one is looked at.
                    m_MessageBrokerServiceQueue.Dequeue(e.ArrivedContent.MessageGroupIdentifier);
                    m_Logger.Debug("Dequeued the last message for this group identifier. Now looking for another message to process.");
                    var nextMessage = m_MessageBrokerServiceQueue.Peek(e.ArrivedContent.MessageGroupIdentifier);
                    // ForwardedForProcessing stops a message that was already sent, for example by
                    // the arrived controller, from being sent twice.
                    if (nextMessage != null && !nextMessage.ForwardedForProcessing)
                    {
                        m_Logger.Debug("A message has been found and will be sent on to be processed.");
                        m_QueueToOrchestrationEngine.Send(nextMessage.CargoMessage);
                        // The message is marked only after Send returns. If Send throws, it stays
                        // unmarked and can be forwarded by a later notification.
                        m_MessageBrokerServiceQueue.SetCargoMessageProcessed(nextMessage);
                        m_Logger.Debug("Message has been sent to be processed");
                    }
                }
                m_Logger.Debug(x => x.Message("Released lock for group ID {0}", e.ArrivedContent.MessageGroupIdentifier));
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when attempting to process a notification message").Exception(ex));
            }
            finally
            {
                // This is in finally so the wrapper is told after every notification, including
                // ones that threw.
                m_InboundFromOrchestrationEngine.MessageProcessed();
            }
        }

        private void OnInboundMessageArrived(object sender, MessageArrivedEventArgs<CargoMessage> e)
        {
            try
            {
                lock (m_AutoReprocessSyncObject)
                {
                    m_Logger.Debug("A message has arrived, getting the character set for the message");
                    var cargoMessage = e.ArrivedContent;
                    // Null content returns early, but the finally block still acknowledges the
                    // message.
                    if (cargoMessage == null)
                    {
                        return;
                    }

                    // A gateway name containing "ctc" in any case, such as "NctsCtc", takes the
                    // JSON path, and the EDI matching is skipped.
                    if (cargoMessage.Gateway != null && cargoMessage.Gateway.ToLower(CultureInfo.InvariantCulture).Contains("ctc"))
                    {
                        ProcessCtcMessage(e);
                        return;
                    }

                    var characterSet = GetCharacterSetFromMessage(cargoMessage.Message);
                    // For groups [["A","B"],["C"]], each value is sanitised and wrapped as a
                    // lookahead. The pattern is "(^(?=.*(A))|(?=.*(B)).*$)|(^(?=.*(C)).*$)". With
                    // no groups the pattern is an empty string. If no character set is found,
                    // characterSet is null, Sanitise throws, and the general catch forwards the
                    // message unqueued.
                    var combinedPattern = string.Join("|", m_GroupOfMatchGroups.Select(x => string.Format("(^{0}.*$)", string.Join("|", x.Select(y => string.Format("(?=.*({0}))", Sanitise(y, characterSet)))))));
                    var regexFunctions = new RegexFunctions();
                    if (regexFunctions.TestValid(combinedPattern, cargoMessage.Message))
                    {
                        m_Logger.Debug(x => x.Message("The message is of a type that needs to be processed in order. Invoking queuing mechanism"));
                        ProcessMessage(cargoMessage);
                        return;
                    }

                    m_Logger.Debug(x => x.Message("Passing this message straight on to be processed."));
                    m_QueueToOrchestrationEngine.Send(e.ArrivedContent);
                }
            }
            catch (ResolutionFailedException ex)
            {
                m_Logger.Debug(x => x.Message("An exception occured when attempting to process an inbound message. Passing this straight on to be processed.").Exception(ex));
                m_QueueToOrchestrationEngine.Send(e.ArrivedContent);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when attempting to process an inbound message. Passing this straight on to be processed.").Exception(ex));
                m_QueueToOrchestrationEngine.Send(e.ArrivedContent);
            }
            finally
            {
                m_InboundFromGateway.MessageProcessed();
            }
        }

        private void ProcessCtcMessage(MessageArrivedEventArgs<CargoMessage> e)
        {
            var cargoMessage = e.ArrivedContent;

            // Expects JSON such as {"Message":{"MessageName":"IE028"}}. A missing Message or
            // MessageName throws, and the caller's catch forwards the message directly.
            dynamic dynamicCargoMessage = JsonConvert.DeserializeObject<CtcMessage>(cargoMessage.Message);
            string messageName = dynamicCargoMessage.Message.MessageName.ToUpper(CultureInfo.InvariantCulture);
            if (messageName.Equals("IE028", StringComparison.InvariantCultureIgnoreCase)||messageName.Equals("IE029", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Logger.Debug(x => x.Message("The Ctc message is of a type that needs to be processed in order. Invoking queuing mechanism"));
                // All ordered CTC messages share the single group "CTCNCTS", so each IE028 or
                // IE029 waits for the one before it.
                m_BrokerArrivedController.Arrived(cargoMessage, "CTCNCTS", m_SyncObject);
            }
            else
            {
                m_Logger.Debug(x => x.Message("Passing NCTS CTC message straight on to be processed."));
                m_QueueToOrchestrationEngine.Send(e.ArrivedContent);
            }
        }

        private string Sanitise(string stringToSanitise, IEdiCharacterSet characterSet)
        {
            // The placeholders are replaced before escaping. Regex.Escape escapes "{", so a
            // placeholder would no longer be found after it. Escaping afterwards makes separator
            // characters such as "+" or "?" match literally.
            var stringBuilder = new StringBuilder(stringToSanitise);
            stringBuilder.Replace("{IS3}", characterSet.IS3.ToString(CultureInfo.InvariantCulture));
            stringBuilder.Replace("{IS1}", characterSet.IS1.ToString(CultureInfo.InvariantCulture));
            stringBuilder.Replace("{IS4}", characterSet.IS4.ToString(CultureInfo.InvariantCulture));
            return Regex.Escape(stringBuilder.ToString());
        }

        private void ProcessMessage(CargoMessage message)
        {
            m_Logger.Debug("Inflating message...");
            // ediMessage may be null. The empty-string defaults only feed the log line, while the
            // null is still passed to GetMessageGroupIdentifier.
            var ediMessage = m_MessageProvider.CreateMessageFromContent(message.Message);
            var messageType = ediMessage?.MessageType ?? string.Empty;
            var messageSubType = ediMessage?.MessageSubType ?? string.Empty;
            m_Logger.Debug(x => x.Message("Inflated a {0}{1} message...", messageType, messageSubType));
            // The provider is chosen from the raw text, then reads the identifier from the
            // inflated message.
            var groupIdentifier = m_GroupIdentifierProviderFactory.GetProvider(message.Message);
            var groupIdentifierString = groupIdentifier.GetMessageGroupIdentifier(ediMessage);
            // The arrived controller takes the same lock that notifications use, which keeps
            // queuing for a group in order.
            m_BrokerArrivedController.Arrived(message, groupIdentifierString, m_SyncObject);
        }

        private IEdiCharacterSet GetCharacterSetFromMessage(string ediMessage)
        {
            IEdiCharacterSet characterSetToReturn = null;
            // Only called inside the m_AutoReprocessSyncObject lock, so the lazy load is not run
            // twice at once.
            if (m_CharacterSets == null)
            {
                m_Logger.Trace("Loading character set container");
                m_CharacterSets = m_InjectionContainer.ResolveAll<IEdiCharacterSet>();
            }

            // The first set whose IsUsedInMessage returns true wins, in the order the container
            // returned them. The method returns null when none match.
            foreach (var characterSet in m_CharacterSets)
            {
                m_Logger.DebugFormat("Looking for {0}", characterSet);
                if (!characterSet.IsUsedInMessage(ediMessage))
                {
                    continue;
                }

                characterSetToReturn = characterSet;
                break;
            }

            return characterSetToReturn;
        }

        public void Stop()
        {
            m_Logger.Debug("Stopping...");

            if (m_InboundFromGateway != null)
            {
                // Each handler is detached before its wrapper is disposed, so no new arrivals call
                // into a disposed queue.
                m_InboundFromGateway.MessageArrived -= OnInboundMessageArrived;
                m_InboundFromGateway.Dispose();
            }

            // This wrapper came from the arrived controller but is disposed here.
            if (m_QueueToOrchestrationEngine != null)
                m_QueueToOrchestrationEngine.Dispose();

            if (m_InboundFromOrchestrationEngine != null)
            {
                m_InboundFromOrchestrationEngine.MessageArrived -= OnNotificationMesssageArrived;
                m_InboundFromOrchestrationEngine.Dispose();
            }

            // The controllers are stopped last, after the queues they rely on are closed.
            if (m_AutoReprocessController != null)
            {
                m_AutoReprocessController.Stop();
            }

            if (m_ProcessFsnMessageController != null)
            {
                m_ProcessFsnMessageController.Stop();
            }
        }

        private void ProcessPendingMessages()
        {
            m_Logger.Debug("Getting all pending messages...");
            // PeekAll does not remove entries. Each stored message stays queued until a
            // notification dequeues it.
            var pendingMessages = m_MessageBrokerServiceQueue.PeekAll();

            if (pendingMessages == null || !pendingMessages.Any())
            {
                return;
            }

            m_Logger.Debug("Processing pending messages...");

            // Every pending entry is resent whatever its ForwardedForProcessing flag, so one
            // forwarded before a restart is sent again.
            foreach (var pendingMessage in pendingMessages)
            {
                m_QueueToOrchestrationEngine.Send(pendingMessage.Value.CargoMessage);
            }
        }

        /// <summary>
        /// A minimal shape used only to read Message.MessageName from CTC JSON. Any other
        /// properties in the JSON are ignored.
        /// </summary>
        internal class CtcMessage
        {
            public Message Message{ get; set; }
        }
        internal class Message
        {
            public string MessageName { get; set; }
        }
    }
}
