/*
 * Looks up sender and recipient addresses through an injected code lookup service and writes them
 * onto an EDI message. Both public setters send the process URI's gateway name, the supplied code
 * and code type, and the message's own type to one private lookup. For the EMAIL gateway the
 * sender value must hold two pipe-separated parts, which also fill the message's role and location
 * fields.
 */
using System;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages
{
    public class MessageAddressPopulator
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ICodeLookupService m_CodeLookupService;
        protected ICodeLookupService CodeLookupService
        {
            get
            {
                return m_CodeLookupService;
            }
            private set
            {
                m_CodeLookupService = value;
            }
        }


        public MessageAddressPopulator(ICodeLookupService codeLookupService)
        {
            CodeLookupService = codeLookupService;
        }

        public void SetSenderPimaAddress(IEdiMessage message, ProcessUri processUri, EdiMessages.CodeLookup.CodeType senderCodeType, string sender)
        {
            string senderAddress = LookupPimaAddress(processUri.GatewayName, sender, senderCodeType, message.MessageType);
            Logger.DebugFormat("Setting SenderAddress to [{0}]", senderAddress);

            // The comparison ignores case, so "email" also takes the split branch; any other
            // gateway stores the looked-up value as it is.
            if (!processUri.GatewayName.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
                message.SenderAddress = senderAddress;
            else
            {
                // For example "R1|L2" splits into role "R1" and location "L2"; a value with no
                // pipe, or with two pipes, gives a length other than 2 and throws before any field
                // of the message is changed.
                var lines = senderAddress.Split('|');

                if (lines.Length != 2)
                    throw new InvalidOperationException("Unable to determine role and location");

                Logger.Debug(x => x.Message("Setting EdcsRole to [{0}] and EdcsLocation to [{1}]", lines[0], lines[1]));

                message.EdcsRole = lines[0];
                message.EdcsLocation = lines[1];
                // The full joined value is still kept as the sender address, not just one of its
                // parts.
                message.SenderAddress = senderAddress;
            }
        }

        public void SetRecipientPimaAddress(IEdiMessage message, ProcessUri processUri, EdiMessages.CodeLookup.CodeType recipientCodeType, string recipient)
        {
            string recipientAddress = LookupPimaAddress(processUri.GatewayName, recipient, recipientCodeType, message.MessageType);

            Logger.DebugFormat("Setting RecipientAddress to [{0}]", recipientAddress);
            message.RecipientAddress = recipientAddress;
        }

        /// <summary>
        /// Adds a debug trace around the service call and returns its result unchanged, with no
        /// check of its own.
        /// </summary>
        private string LookupPimaAddress(string gatewayName, string code, EdiMessages.CodeLookup.CodeType codeType, string messageType)
        {
            Logger.DebugFormat("Looking up PIMA address using [{0}], [{1}], [{2}], [{3}]", gatewayName, code, codeType, messageType);
            return CodeLookupService.LookupPima(gatewayName, code, codeType, messageType);
        }
    }
}
