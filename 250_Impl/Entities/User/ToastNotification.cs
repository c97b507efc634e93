using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    /// <summary>
    /// Implementation of <see cref="IToastNotification"/>.
    /// </summary>
    public class ToastNotification : IToastNotification
    {
        #region Implementation Of IToastNotification

        /// <summary>
        /// Gets or sets the conversation id.
        /// </summary>
        /// <value>The conversation id.</value>
        public Guid ConversationId { get; set; }

        /// <summary>
        /// Gets or sets the toast title.
        /// </summary>
        /// <value>The toast title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the toast message.
        /// </summary>
        /// <value>The toast message.</value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the process URI.
        /// </summary>
        /// <value>The process URI.</value>
        public string ProcessUri { get; set; }

        /// <summary>
        /// Gets or sets the type of the icon.
        /// </summary>
        /// <value>The type of the icon.</value>
        public ToastIconType IconType { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is a high importance toast message.
        /// </summary>
        /// <value><c>true</c> if this instance is high importance; otherwise, <c>false</c>.</value>
        public bool HighImportance { get; set; }

        /// <summary>
        /// Gets or sets whether or not the toast rack should be expanded. 
        /// </summary>
        /// <value><c>true</c> if this rack should be expanded; otherwise, <c>false</c>.</value>
        public bool ShouldExpandToastRack { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether the message will still be displayed beyond its standard timeout period.
        /// </summary>
        /// <value><c>true</c> if not dismissable; otherwise, <c>false</c>.</value>
        public bool NotDismissable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the notification should pop up.
        /// </summary>
        /// <value><c>true</c> if the notification should pop up; otherwise, <c>false</c>.</value>
        public bool ShouldPopup { get; set; }

        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the expiry date.
        /// </summary>
        /// <value>The expiry date.</value>
        public DateTime? ExpiryDate { get; set; }

        #endregion

        #region ISequoiaEntity Members

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
