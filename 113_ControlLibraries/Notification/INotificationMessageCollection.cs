/*
 * Defines a collection of notification messages that can be filtered by level. It reports
 * per-level counts and the filtered count, and raises events when messages are added or removed
 * and when the counts change.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    /// <summary>
    /// The handler gets a whole batch of messages in one call, not one call per message.
    /// </summary>
    public delegate void MessagesAddedHandler(object sender, IEnumerable<NotificationMessage> messages);

    public delegate void MessagesRemovedHandler(object sender, IEnumerable<NotificationMessage> messages);

    public interface INotificationMessageCollection : IEnumerable<NotificationMessage>
    {
        #region Methods

        /// <summary>
        /// MessageFilter is a flags enum, so the filter can combine levels; for example, Error |
        /// Warning shows errors and warnings but hides information.
        /// </summary>
        MessageFilter Filter { get; set; }
        void ShowMessages(IEnumerable<NotificationMessage> messages);

        #endregion Methods

        #region Properties

        bool ShowingInformation { get; }
        bool ShowingWarning { get; }
        bool ShowingError { get; }

        int ErrorCount { get; }
        int WarningCount { get; }
        int InformationCount { get; }
        /// <summary>
        /// This is the count of messages that pass the current Filter, unlike the per-level totals
        /// above it.
        /// </summary>
        int FilteredCount { get; }

        #endregion Properties

        #region Events

        event MessagesAddedHandler MessagesAdded;
        event MessagesRemovedHandler MessagesRemoved;

        /// <summary>
        /// This will not be raised if infomation messages show, or hide, as they are always present in the list.
        /// </summary>
        event System.EventHandler MessageCountChanged;

        #endregion Events
    }
}
