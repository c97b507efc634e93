/*
 * Declares the popup notification contracts. IPopupNotificationManager sets messages, shows and
 * hides the popup, and raises an event when the user hides it. The message collection interface
 * mirrors the toolbar notification collection, but it holds PopupNotificationMessage and uses this
 * namespace's MessageFilter.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    /// <summary>
    /// These delegates have the same names as the ones in the Notification namespace. Code that
    /// imports both namespaces must qualify which one it means.
    /// </summary>
    public delegate void MessagesAddedHandler(object sender, IEnumerable<PopupNotificationMessage> messages);

    public delegate void MessagesRemovedHandler(object sender, IEnumerable<PopupNotificationMessage> messages);

    /// <summary>
    /// AnythingToDisplay and PopupNotificationVisible are separate flags, so a popup can have
    /// messages while it is hidden.
    /// </summary>
    public interface IPopupNotificationManager
    {
        #region Methods
            bool AnythingToDisplay { get; }

            bool PopupNotificationVisible { get; }

            /// <summary>
            /// The messages are handed over as a single batch through SetMessages.
            /// </summary>
            void SetMessages(IEnumerable<PopupNotificationMessage> messages);
            void Hide();
            void Show();

            /// <summary>
            /// Occurs when [notification hidden by user].
            /// </summary>
            event System.EventHandler NotificationHiddenByUser;
        #endregion Methods

    }

    /// <summary>
    /// This interface has the same members as INotificationMessageCollection, but its element and
    /// filter types come from this namespace.
    /// </summary>
    public interface IPopupNotificationMessageCollection : IEnumerable<PopupNotificationMessage>
    {
        #region Methods

            /// <summary>
            /// This resolves to PopupNotification.MessageFilter, not Notification.MessageFilter,
            /// because both are declared in the current namespace.
            /// </summary>
            MessageFilter Filter { get; set; }
            void ShowMessages(IEnumerable<PopupNotificationMessage> messages);

        #endregion Methods

        #region Properties

        bool ShowingInformation
			{ get; }
		bool ShowingWarning
			{ get; }
		bool ShowingError
			{ get; }
			
		int ErrorCount
			{ get; }
		int WarningCount
			{ get; }
		int InformationCount	
			{ get; }
		
		int FilteredCount
			{ get; }
			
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
