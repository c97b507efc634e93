using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.MessageBroker.GroupIdentifer
{
    /// <summary>
    /// Message group identifier provider interface.
    /// </summary>
    public interface IMessageGroupIdentifierProvider
    {
        /// <summary>
        /// Gets the message group identifier.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>A <see cref="string"/>.</returns>
        string GetMessageGroupIdentifier(IEdiMessage message);
    }
}
