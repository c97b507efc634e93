/*
 * Notification for an inventory-linked export. It has fewer fields than ExportNotificationMessage:
 * no UcrPart, no query payload and no positive payload.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class InventoryLinkedExportNotificationMessage
    {
        public Guid MessageIdentifier { get; set; }
        public string Ucr { get; set; }
        public string Mucr { get; set; }
        public string ResponseType { get; set; }
        public DateTime ReceivedUtc { get; set; }

        public InventoryLinkedExportNotificationMessageNegative Nack { get; set; }
    }
}
