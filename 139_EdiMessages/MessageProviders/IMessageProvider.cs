
namespace CYRETIX.Sequoia.EdiMessages.MessageProviders
{
    /// <summary>The message provider.</summary>
    public interface IMessageProvider
    {
        /// <summary>The create message.</summary>
        /// <param name="messageContent">The message content.</param>
        /// <returns>The EDI message.</returns>
        IEdiMessage CreateMessageFromContent(string messageContent);

        /// <summary>The create message.</summary>
        /// <param name="characterSet">The character set.</param>
        /// <param name="messageType">The message type.</param>
        /// <returns>The EDI message.</returns>
        IEdiMessage CreateMessageFromType(IEdiCharacterSet characterSet, string messageType);

        /// <summary>The create message.</summary>
        /// <param name="characterSet">The character set.</param>
        /// <param name="messageType">The message type.</param>
        /// <param name="subType">The sub type.</param>
        /// <returns>The EDI message.</returns>
        IEdiMessage CreateMessageFromType(IEdiCharacterSet characterSet, string messageType, string subType);

        /// <summary>The get EDI Message Meta Data from content.</summary>
        /// <param name="messageContent">The message content.</param>
        /// <returns>The EDI Message Meta Data.</returns>
        EdiMessageMetaData GetEdiMessageMetaDataFromContent(string messageContent);
    }
}
