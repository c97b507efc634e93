/*
 * Builds an outbound EDI message for a message type, an optional subtype and a gateway. It first
 * resolves the gateway's character set from the Unity container, then has an EdiMessageProvider
 * create the message with it. Only after a message is obtained does it record the routing on the
 * supplied context's message log.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class MessageProvider
    {
        private readonly IUnityContainer m_UnityContainer;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public MessageProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IEdiMessage CreateNewEdiMessage(string messageType, string messageSubtype, string gatewayName, MessageLogContext messageLogContext)
        {
            Logger.Debug(m => m("Getting EDI message for {0}{1} via {2}", messageType, messageSubtype, gatewayName));

            // The character set is resolved by registration name, so each gateway must be
            // registered under its lower-case name. For example, gateway "GW1" resolves the
            // registration "gw1". A null gatewayName throws here.
            var charSet = m_UnityContainer.Resolve<IEdiCharacterSet>(gatewayName.ToLower());

            Logger.Debug(m => m("Character set for message is {0}", charSet.Name));

            var messageProvider = new EdiMessageProvider();

            Logger.Debug(m => m("Getting message from message provider..."));
            // Type and subtype are upper-cased for the lookup, and a null or empty subtype becomes
            // an empty string.
            var ediMessage = messageProvider.CreateMessageFromType(charSet, messageType.ToUpper(), !string.IsNullOrEmpty(messageSubtype) ? messageSubtype.ToUpper() : string.Empty);

            // A null result throws, so the message log below is left unchanged.
            if (ediMessage == null)
            {
                Logger.Error(m => m("Message provider returned null instead of an IEdiMessage."));
                throw new InvalidOperationException(string.Format("Unable to resolve an IEdiMessage for {0}{1} via {2}", messageType, messageSubtype, gatewayName));
            }

            Logger.Debug(m => m("Got a message which is of type [{0}]", ediMessage.GetType()));

            // Update the message log entry.
            Logger.Debug(m => m("Updating the message log..."));
            var messageSubtypeToLower = !string.IsNullOrEmpty(messageSubtype) ? messageSubtype.ToLower() : string.Empty;
            // For example, type "CUSCAR", subtype "FCS" and gateway "Gw" give ProcessUri
            // "cuscar.fcs.gw" and MessageType "cuscarfcs". With no subtype they give "cuscar..gw"
            // and "cuscar".
            messageLogContext.MessageLog.ProcessUri = string.Format("{0}.{1}.{2}", messageType.ToLower(), messageSubtypeToLower, gatewayName.ToLower());
            messageLogContext.MessageLog.Gateway = gatewayName;
            messageLogContext.MessageLog.Direction = "OUT";
            messageLogContext.MessageLog.MessageType = string.Format("{0}{1}", messageType.ToLower(), messageSubtypeToLower);
            messageLogContext.MessageLog.CharacterSet = ediMessage.CharacterSet.Name;

            Logger.Debug(m => m("Finished updating the message log..."));

            return ediMessage;
        }
    }
}
