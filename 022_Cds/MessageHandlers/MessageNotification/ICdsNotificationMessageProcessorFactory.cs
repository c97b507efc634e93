using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification
{
    /// <summary>
    /// ICdsNotificationMessageProcessorFactory
    /// </summary>
    public interface ICdsNotificationMessageProcessorFactory
    {
        /// <summary>
        /// Returns appropriate processor based on notification type.
        /// </summary>
        /// <param name="notificationType">Type of the notification.</param>
        /// <returns></returns>
        ICdsNotificationMessageProcessor GetProcessor(string notificationType);
    }
}
