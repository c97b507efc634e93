using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;

namespace CYRETIX.Sequoia.Mpe.Common.Proxies
{
    public interface IMessageLogServiceProxy
    {
        /// <summary>
        /// Creates the message log.
        /// </summary>
        /// <param name="messageLogToCreate">The message log to create.</param>
        IMessageLog CreateMessageLog(IMessageLog messageLogToCreate);

        /// <summary>
        /// Updates the message log.
        /// </summary>
        /// <param name="messageLogToUpdate">The message log to update.</param>
        void UpdateMessageLog(IMessageLog messageLogToUpdate);
    }
}
