/*
 * Declares a contract for expiring the toast notification of one conversation, identified by its
 * Guid.
 */
using System;

namespace CYRETIX.Sequoia.UserService.ExpireToastNotificationImplementation
{
    public interface IExpireToastNotificationProcessor
    {
        void ExpireToastNotification(Guid conversationId);
    }
}
