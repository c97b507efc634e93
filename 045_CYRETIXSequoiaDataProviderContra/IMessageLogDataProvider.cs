using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{

    /// <summary>
    /// Message Log Data Provider Services.
    /// </summary>
    public interface IMessageLogDataProvider
    {
        /// <summary>
        /// Create a new Message log in the DataBase.
        /// </summary>
        /// <param name="messageLogData">The new Message log to create.</param>
        /// <returns>Newly created MessageLog.</returns>
        IMessageLogData CreateMessageLog(IMessageLogData messageLogData);

        /// <summary>
        /// Update an existing Message log in the DataBase.
        /// </summary>
        /// <param name="messageLog">The existing Message log to update.</param>
        void UpdateMessageLog(IMessageLogData messageLog);

        /// <summary>
        /// Get a Message Log from a passed id Guid.
        /// </summary>
        /// <param name="messageLogId">Guid id of the required record.</param>
        /// <returns>A message log defined by the id passed in to the method.</returns>
        IMessageLogData GetMessage(Guid messageLogId);

        /// <summary>
        /// Gets a message by the message id.
        /// </summary>
        /// <param name="messageId">The message identifier.</param>
        /// <returns>Instance of a message log.</returns>
        IMessageLogData GetMessageByMessageId(string messageId);

        /// <summary>
        /// Get records for a matching entity id.
        /// </summary>
        /// <param name="matchingEntityId">The guid id of the entity to iterate messages for.</param>
        /// <returns>A list of message log records.</returns>
        IList<IMessageLogData> GetMessagesForEntity(Guid matchingEntityId);

        /// <summary>
        /// Gets a message by the original message id.
        /// </summary>
        /// <param name="originalMessageId">The originalMessageId.</param>
        /// <returns>Instance of a message log.</returns>
        IMessageLogData GetMessageByOriginalMessageId(string originalMessageId);
    }
}
