/*
 * Asks Helios to acknowledge one mailbox notification, identified by its Guid.
 */
using System;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    interface IMailboxAcknowledger
    {
        Task InvokeHeliosToAcknowledgeNotification(Guid notificationId);
    }
}
