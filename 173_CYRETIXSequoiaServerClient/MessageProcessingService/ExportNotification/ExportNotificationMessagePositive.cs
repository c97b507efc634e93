/*
 * Positive outcome of an export notification: message, action and operation codes plus the
 * movement reference.
 */
namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification
{
    public class ExportNotificationMessagePositive
    {        
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }
        public string OperationType { get; set; }
    }
}
