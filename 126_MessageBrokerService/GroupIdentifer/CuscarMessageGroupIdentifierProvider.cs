using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.MessageBroker.GroupIdentifer
{
    /// <summary>
    /// CUSCAR message group identifier provider.
    /// </summary>
    public class CuscarMessageGroupIdentifierProvider : IMessageGroupIdentifierProvider
    {
        #region IMessageGroupIdentifierProvider Members

        /// <summary>
        /// Gets the message group identifier.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A <see cref="string"/>.</returns>
        public string GetMessageGroupIdentifier(IEdiMessage message)
        {
            var cuscarMessage = message as ICuscarMessage;

            if (cuscarMessage == null)
            {
                return null;
            }

            var messageGroupIdentifier = string.Format("cuscar://{0}{1}", cuscarMessage.AirWaybillPrefix, cuscarMessage.AirWaybillNumber);

            return messageGroupIdentifier;
        }

        #endregion
    }
}
