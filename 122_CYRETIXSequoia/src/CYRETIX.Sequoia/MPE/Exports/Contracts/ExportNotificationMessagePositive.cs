/*
 * Carries a positive export notification as four settable string fields, with no logic or
 * validation.
 */
namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportNotificationMessagePositive
    {
        public string MessageCode { get; set; }
        public string ActionCode { get; set; }
        public string MovementReference { get; set; }
        public string OperationType { get; set; }
    }
}
