using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport toast notification data across the layers.
    /// </summary>
    public interface IToastNotificationData
    {
        /// <summary>
        /// The id of the toast.
        /// </summary>
        Guid ToastNotificationId { get; set; }

        /// <summary>
        /// The conversation id.
        /// </summary>
        Guid ConversationId { get; set; }

        /// <summary>
        /// The notification title.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// The notification message.
        /// </summary>
        string Message { get; set; }

        /// <summary>
        /// The process Uri.
        /// </summary>
        string ProcessUri { get; set; }

        /// <summary>
        /// The icontype for display representation.
        /// </summary>
        int IconType { get; set; }

        /// <summary>
        /// Boolean flag stating if the toast is not dismissible.
        /// </summary>
        bool NotDismissable { get; set; }

        /// <summary>
        /// Boolean flag stating if the toast should popup. 
        /// </summary>
        bool ShouldPopup { get; set; }

        /// <summary>
        /// Boolean flag stating if the toast has a high priority.
        /// </summary>
        bool HighImportance { get; set; }

        /// <summary>
        /// The expiry date of the toast. If none, it won't expire
        /// </summary>
        DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// The timestamp of the toast.
        /// </summary>
        DateTime TimeStamp { get; set; }
    }
}
