using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    /// <summary>
    /// ICdsNotificationMessageProcessor
    /// </summary>
    public interface ICdsNotificationMessageProcessor
    {
        /// <summary>
        /// Processes the notification message.
        /// </summary>
        /// <param name="messageNotification">The message notification.</param>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="messageLogIdentifier">The message log identifier.</param>
        void ProcessNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier, int messageLogIdentifier);
    }
}
