/*
 * Asynchronously requests reprocessing of mailbox notifications that are not yet acknowledged.
 */
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public interface IMailboxReprocessor
    {
        Task RequestReprocessOfUnacknowledgedMailboxNotifications();
    }
}
