using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.MessageBroker.GroupIdentifer
{
    /// <summary>
    /// CUSDEC message group identifier provider.
    /// </summary>
    public class CusdecMessageGroupIdentifierProvider : IMessageGroupIdentifierProvider
    {
        #region IMessageGroupIdentifierProvider Members

        /// <summary>
        /// Gets the message group identifier.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A <see cref="string"/>.</returns>
        public string GetMessageGroupIdentifier(IEdiMessage message)
        {
            var cusdecMessage = message as Cusdec029Message;

            if (cusdecMessage == null)
            {
                return null;
            }

            // As we don't use the reference number and there is no other specific identifier 
            // we use the message sub and message type classes
            var messageGroupIdentifier = string.Format("{0}-{1}", cusdecMessage.MessageType, cusdecMessage.MessageSubType);

            return messageGroupIdentifier;
        }

        #endregion
    }
}
