namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification
{
    /// <summary>
    /// Defines the view methods required by toast notification view objects
    /// </summary>
    public interface IToastNotificationView
    {
        #region Public Methods

        /// <summary>
        /// Sets the expected representation of the view
        /// </summary>
        /// <param name="presenter">
        /// <see cref="IToastNotificationPresenter"/> presenter of the view.
        /// </param>
        void SetPresenter(IToastNotificationPresenter presenter);

        /// <summary>
        /// Sets the viewObject to the control.
        /// </summary>
        /// <param name="viewObject">
        /// The <see cref="ToastNotificationViewObject"/>.
        /// </param>
        void SetViewObject(ToastNotificationViewObject viewObject);
        /// <summary>
        /// Called when host was closed and the editor should suppress events if there are any
        /// </summary>
        void HostClosed();
        #endregion

        #region Events

        /// <summary>
        /// Occurs when view height is changed.
        /// </summary>
        event ViewHeightChangedEventHandler ViewHeightChanged;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the TrueHeight.
        /// </summary>
        int TrueHeight { get; }
        #endregion
    }

         /// <summary>
        /// Delegate for notification view height changed event.
        /// </summary>
        /// <param name="sender">
        /// Object that triggered the event.
        /// </param>
        /// <param name="newHeight">
        /// The new height of the view.
        /// </param>
        public delegate void ViewHeightChangedEventHandler(object sender, int newHeight);
}
