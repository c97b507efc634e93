/*
 * Wraps one ExportNotificationMessage as a response.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportNotificationMessageResponse
    {
        public ExportNotificationMessage ResponseMessage { get; set; }
    }
}
