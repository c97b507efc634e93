namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    #region Using Directives

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    #endregion

    /// <summary>
    /// Defines the interface for notification list collapsed handling.
    /// </summary>
    public interface IToastNotificationsPresenter
    {
        #region Public Properties

        /// <summary>
        /// Gets the view.
        /// </summary>
        IToastNotificationsView View { get; }

        /// <summary>
        /// Gets the View Collapsed.
        /// </summary>
        ICommand ViewCollapsedCommand { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expands the view.
        /// </summary>
        void Expand();
        #endregion
    }
}
