/*
 * Payload reporting how many toasts remain and whether high-importance notifications are among
 * them.
 */
namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class AdjustToastNotificationCountEventPayload
    {
        public int RemainingToasts
        {
            get; set;
        }

        public bool ContainsHighImportanceNotifications
        {
            get; set;
        }
    }
}
