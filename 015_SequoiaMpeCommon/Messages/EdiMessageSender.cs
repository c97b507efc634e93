/*
 * Builds, fills and sends one EDI message for a domain record while keeping a message log in step.
 * CreateAndSend is the one public method: it creates a MessageLogContext and saves its log, gets a
 * blank message from MessageProvider, has AddressResolver address it, applies gateway-specific UNB
 * values, fills it through a populator from IMessagePopulatorFactory, hands it to the given
 * MessageSender and saves the log again. Every collaborator except the sender is resolved from the
 * Unity container on each use.
 */
using System;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common.Properties;
using CYRETIX.Sequoia.OrchestrationEngine;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class EdiMessageSender
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;

        public EdiMessageSender(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The steps run in a fixed order: the log is saved before any message exists, addressing
        /// and UNB changes come before population, and population reads MessageLog.MessageId before
        /// sending. No step is wrapped in a try, so if any call throws, the second save never runs.
        /// </summary>
        public void CreateAndSend(EdiMessageSendOptions options, MessageSender messageSender, ISequoiaEntity informationSource, ICredential userCredential)
        {
            Logger.Debug(m => m("Creating MessageLogContext..."));
            var messageLogContext = new MessageLogContext(m_UnityContainer, informationSource, userCredential);

            Logger.Debug(m => m("Saving message log..."));
            messageLogContext.UpsertMessageLog(messageLogContext.MessageLog);

            Logger.Debug(m => m("Creating EdiMessage..."));
            var ediMessage = CreateEdiMessage(options, messageLogContext);

            Logger.Debug(m => m("Populating EdiMessage..."));
            PopulateEdiMessage(ediMessage, informationSource, messageLogContext.MessageLog);

            Logger.Debug(m => m("Sending EdiMessage to gateway..."));
            messageSender.SendMessageToGateway(ediMessage, options.Gateway, messageLogContext, options.SenderCodeType, options.SendAction);

            AfterMessageSent(ediMessage.MessageType, ediMessage.MessageSubType, options.Gateway);

            Logger.Debug(m => m("Saving message log..."));
            // The second save persists what population and sending changed on the same MessageLog
            // object, such as State set to 'Populated'.
            messageLogContext.UpsertMessageLog(messageLogContext.MessageLog);

            Logger.Debug(m => m("Finished saving message log..."));
        }

        private void AfterMessageSent(string messageType, string messageSubType, string gateway)
        {   
            Logger.Info(x => x("Sent {0}-{1} to {2}", messageType, messageSubType, gateway));    
        }

        private IEdiMessage CreateEdiMessage(EdiMessageSendOptions options, MessageLogContext messageLogContext)
        {
            Logger.Debug(m => m("Getting message {0} {1} for {2} gateway", options.MessageType, options.MessageSubType, options.Gateway));
            // MessageProvider is resolved from the container on every call and is given the log
            // context along with type, sub-type and gateway.
            var ediMessage = m_UnityContainer.Resolve<MessageProvider>().CreateNewEdiMessage(options.MessageType, options.MessageSubType, options.Gateway, messageLogContext);

            Logger.Debug(m => m("Got message..."));
            // Addressing runs before the gateway branches below. For Drabenix, the two qualifiers
            // set there are the values the message keeps, whatever the resolver put in the UNB.
            SetSenderAndRecipientAddress(ediMessage, options, messageLogContext);
            
            // Gateway names match case-insensitively, so "cns" takes the CNS branch. Any other
            // gateway leaves the UNB unchanged, and a null Gateway throws here. For EMAIL, the
            // EnableEdcsTestGateway setting chooses the application reference.
            if (options.Gateway.Equals("EMAIL", StringComparison.CurrentCultureIgnoreCase))
            {
                ediMessage.Unb.ApplicationReference = Settings.Default.EnableEdcsTestGateway ? "CHIEFTEST" : "CHIEFLIVE";
            }
            else if (options.Gateway.Equals("Drabenix", StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug(m => m("Updating Message with Drabenix specific UNB segment data"));
                ediMessage.Unb.ApplicationReference = "CHIEFLIVE";
                ediMessage.Unb.RecipientQualifier = "PNT";
                ediMessage.Unb.SenderQualifier = "PNT";
            }
            else if (options.Gateway.Equals("CNS", StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug(m => m("Updating Message with CNS specific UNB segment data"));
                ediMessage.Unb.ApplicationReference = "CHIEFLIVE";
            }

            return ediMessage;
        }

        private void SetSenderAndRecipientAddress(IEdiMessage ediMessage, EdiMessageSendOptions options, MessageLogContext messageLogContext)
        {
            m_UnityContainer.Resolve<AddressResolver>().SetSenderAndRecipientAddress(options.SenderCode, options.SenderCodeType, options.RecipientCode, options.RecipientCodeType,
                                                                                     options.Gateway, ediMessage, messageLogContext.MessageLog);
        }

        private void PopulateEdiMessage(IEdiMessage ediMessage, ISequoiaEntity informationSource, CYRETIX.Sequoia.Common.Domain.Entities.MessageLog.IMessageLog messageLog)
        {
            Logger.Debug("Getting Message Populator Factory");
            var messagePopulatorFactory = m_UnityContainer.Resolve<IMessagePopulatorFactory>();

            Logger.Debug(m => m("Resolving IEdiMessagePopulator populator for message type [{0}], sub-type [{1}]", ediMessage.MessageType, ediMessage.MessageSubType));
            var messagePopulator = messagePopulatorFactory.GetEdiMessagePopulator(ediMessage, informationSource);

            Logger.Debug(m => m("Populating message [{0}] sub-type [{1}] from record of type '{2}' with ID [{3}]", ediMessage.MessageType, ediMessage.MessageSubType, informationSource.GetType(), informationSource.Id));
            messagePopulator.Populate(ediMessage, informationSource);

            // The identifier is the fixed prefix plus MessageId zero-padded to at least nine
            // digits. For example, 42 gives CYRETIX000000042, and longer ids are not cut.
            var identifier = new StringBuilder("CYRETIX");
            identifier.Append(messageLog.MessageId.ToString("D9"));
            ediMessage.MessageId = identifier.ToString();

            Logger.Debug("Setting MessageLog state to 'Populated'");
            // Only the in-memory log changes here; the second upsert in CreateAndSend saves it
            // after the send.
            messageLog.State = "Populated";
        }
    }
}
