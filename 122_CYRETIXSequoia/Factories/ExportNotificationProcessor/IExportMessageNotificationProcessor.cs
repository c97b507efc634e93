/*
 * Contract for handling an export notification; the implementer receives both the parsed message
 * and its serialised text form.
 */
using CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification;

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    public interface IExportMessageNotificationProcessor
    {
        void ProcessExportNotification(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage);
    }
}
