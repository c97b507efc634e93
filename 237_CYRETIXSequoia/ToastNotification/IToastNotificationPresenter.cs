namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification
{
    #region Using Directives

    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    #endregion

    /// <summary>
    /// Defines the interface for notification view object
    /// </summary>
    public interface IToastNotificationPresenter
    {
        #region Public Properties

        /// <summary>
        /// Gets the View.
        /// </summary>
        IToastNotificationView View { get; }

        /// <summary>
        /// Gets the DismissToastNotificationCommand.
        /// </summary>
        ICommand DismissToastNotificationCommand { get; }

        /// <summary>
        /// Gets the MessageClickedCommand.
        /// </summary>
        ICommand MessageClickedCommand { get; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the notification Entity to the View
        /// </summary>
        /// <param name="toast">The notification entity.</param>
        void SetupPresenter(IToastNotification toast);

        /// <summary>
        /// Called when host was closed and the editor should suppress events if there are any
        /// </summary>
        void HostClosed();
        #endregion
    }
}
