namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    /// <summary>
    /// Defines the view methods required for notfication list collapsed handling.
    /// </summary>
    public interface IToastNotificationsView
    {
        #region Public Methods

        /// <summary>
        /// Sets the expected representation of the view.
        /// </summary>
        /// <param name="presenter">
        /// <see cref="IToastNotificationsPresenter"/>
        /// </param>
        void SetPresenter(IToastNotificationsPresenter presenter);

        /// <summary>
        /// Expands the view.
        /// </summary>
        void Expand();
        #endregion
    }
}
