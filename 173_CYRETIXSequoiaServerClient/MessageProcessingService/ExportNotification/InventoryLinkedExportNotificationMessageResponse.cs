/*
 * Wraps one InventoryLinkedExportNotificationMessage as a response.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class InventoryLinkedExportNotificationMessageResponse
    {
        public InventoryLinkedExportNotificationMessage ResponseMessage { get; set; }
    }
}
