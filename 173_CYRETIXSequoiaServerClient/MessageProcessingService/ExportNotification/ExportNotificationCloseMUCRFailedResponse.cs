/*
 * Wraps a single failed MUCR closure message as a response payload.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportNotificationCloseMucrFailedMessageResponse
    {
        public ExportNotificationCloseMucrFailedMessage ResponseMessage { get; set; }
    }
}
