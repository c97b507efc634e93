/*
 * Derives a grouping key for EDI messages that are declaration responses, built from the DUCR and
 * an optional DUCR part; any other message gets null.
 */
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;

namespace CYRETIX.Sequoia.MessageBroker.GroupIdentifer
{
    /// <summary>
    /// CUSRES message group identifier provider.
    /// </summary>
    public class CusresMessageGroupIdentifierProvider : IMessageGroupIdentifierProvider
    {
        #region IMessageGroupIdentifierProvider Members

        /// <summary>
        /// Gets the message group identifier.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A <see cref="string"/>.</returns>
        public string GetMessageGroupIdentifier(IEdiMessage message)
        {
            // The as-cast yields null both for a null message and for messages of other types.
            var cusresMessage = message as IDeclarationResponseMessage;

            if (cusresMessage == null)
            {
                return null;
            }

            // For example, Ducr "ABC" with DucrPart "2" gives cusres:\\ABC_2, while a null or
            // empty part gives cusres:\\ABC.
            var messageGroupIdentifier = string.Format("cusres:\\\\{0}{1}", cusresMessage.Ducr,
               string.IsNullOrEmpty(cusresMessage.DucrPart) ? string.Empty : string.Format("_{0}", cusresMessage.DucrPart));     

            return messageGroupIdentifier;
        }

        #endregion
    }
}
