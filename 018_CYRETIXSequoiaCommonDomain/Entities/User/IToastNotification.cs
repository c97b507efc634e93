/*
 * A toast notification record: a conversation Guid, title and message text, a process URI, an icon
 * enum, display flags, a required timestamp and an optional expiry.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    public interface IToastNotification : ISequoiaEntity, IUniqueIdentifier
    {
        Guid ConversationId { get; set; }
        string Title { get; set; }
        string Message { get; set; }
        string ProcessUri { get; set; }
        ToastIconType IconType { get; set; }
        /// <summary>
        /// Four independent flags, and the interface sets no rule between them.
        /// </summary>
        bool HighImportance { get; set; }
        bool ShouldExpandToastRack { get; set; }
        bool NotDismissable { get; set; }
        bool ShouldPopup { get; set; }
        DateTime Timestamp { get; set; }
        DateTime? ExpiryDate { get; set; }
    }
}
