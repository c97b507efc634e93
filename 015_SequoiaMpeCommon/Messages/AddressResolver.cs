/*
 * Looks up sender and recipient addresses for an outgoing EDI message through an ICodeLookup
 * resolved from the Unity container, then writes them onto both the message and its message log.
 * The sender is looked up first. For the EMAIL gateway, its result must split on '|' into exactly
 * two parts, which become the message's role and location. The recipient is looked up next, and
 * the log entry is filled last from the message itself.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class AddressResolver
    {
        public AddressResolver(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public void SetSenderAndRecipientAddress(string senderCode, CodeType senderCodeType, string recipientCode, CodeType recipientCodeType, string gateway, IEdiMessage messageToUpdate, IMessageLog messageLogToUpdate)
        {
            Check.ArgumentNotNullString(senderCode, "senderCode");
            Check.ArgumentNotNullString(recipientCode, "recipientCode");
            Check.ArgumentNotNull(messageToUpdate, "messageToUpdate");
            Check.ArgumentNotNullString(gateway, "gateway");
            Check.ArgumentNotNull(messageLogToUpdate, "messageLogToUpdate");

            string senderAddress = LookupAddress(senderCode, senderCodeType,
                                                 gateway, messageToUpdate);

            // The comparison ignores case, so a gateway of "email" or "Email" also takes the
            // splitting branch.
            if (!gateway.Equals("EMAIL", StringComparison.CurrentCultureIgnoreCase))
            {
                messageToUpdate.SenderAddress = senderAddress;
            }
            else
            {
                string[] tokens = senderAddress.Split('|');
                // For example "A|B" yields two tokens and passes, while "A" or "A|B|C" throws
                // before any property of the message is set.
                if (tokens.Length != 2) throw new InvalidOperationException("Unable to determine role and location");

                messageToUpdate.EdcsRole = tokens[0];
                messageToUpdate.EdcsLocation = tokens[1];
                messageToUpdate.SenderAddress = senderAddress;
            }

            messageToUpdate.RecipientAddress = LookupAddress(recipientCode, recipientCodeType,
                                                             gateway, messageToUpdate);

            // Both values are read back from the message after both lookups succeed, so the log
            // always matches what the message carries.
            messageLogToUpdate.Sender = messageToUpdate.SenderAddress;
            messageLogToUpdate.Recipient = messageToUpdate.RecipientAddress;
        }
        private string LookupAddress(string badgeCode, CodeType codeType, string gatewayName, IEdiMessage messageToUpdate)
        {
            // The lookup is resolved from the container on every call rather than held in a field.
            var codeLookup = m_UnityContainer.Resolve<ICodeLookup>();
            return codeLookup.LookupPima(gatewayName, badgeCode, codeType, messageToUpdate.MessageType);
        }

        private readonly IUnityContainer m_UnityContainer;
    }
}
