namespace CYRETIX.Sequoia.Server.Client.MessageLogService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
    using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
    using CYRETIX.Sequoia.Common.Domain.Events;

    /// <summary>
    /// Service client to access functionality exposed by the MessageLogService
    /// </summary>
    public interface IMessageLogServiceClient : IServiceClient
    {
        /// <summary>
        /// The create message log.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// an instance of <see cref="CreateMessageLogResponse"/> containing the created message log
        /// </returns>
        CreateMessageLogResponse CreateMessageLog(CreateMessageLogRequest request);

        /// <summary>
        /// The update message log.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// an instance of <see cref="UpdateMessageLogResponse"/> containing the updated message log
        /// </returns>
        UpdateMessageLogResponse UpdateMessageLog(UpdateMessageLogRequest request);

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <param name="messageLogIdentifier">The message stamp.</param>
        /// <returns>An instance of <see cref="IMessageLog" /></returns>
        IMessageLog GetMessage(IEntityIdentifier messageLogIdentifier);

        /// <summary>
        /// Gets the message by message id.
        /// </summary>
        /// <param name="messageId">The unique id of the message.</param>
        /// <returns>A Message Log if matching otherwise null.</returns>
        IMessageLog GetMessageByMessageId(string messageId);

        /// <summary>
        /// Gets the messages logged for an entity.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns>The message logs of the entity.</returns>
        IList<IMessageLog> GetMessagesForEntity(IEntityIdentifier entityIdentifier);

        /// <summary>
        /// Gets the message by its original message id.
        /// </summary>
        /// <param name="originalMessageId">The original message id.</param>
        /// <returns>A Message Log if matching otherwise null.</returns>
        IMessageLog GetMessageByOriginalMessageId(string originalMessageId);
    }
}
