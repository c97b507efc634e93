

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc
{
    /// <summary>The NctsCtcMessageProvider interface.</summary>
    public interface INctsCtcMessageProvider
    {
        /// <summary>The create message.</summary>
        /// <param name="messageContent">The message content.</param>
        /// <returns>The EDI message.</returns>
        IEdiMessage CreateMessageFromContent(string messageContent);
    }
}
