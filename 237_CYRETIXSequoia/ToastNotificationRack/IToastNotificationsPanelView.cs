namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    #region Using Directives

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;

    #endregion

    /// <summary>
    /// Defines the container methods required by the container hosting the notification objects.
    /// This does not represent the Notification List or Notification View Holder Panel. The actual
    /// view size.group of notifications
    /// </summary>
    public interface IToastNotificationsPanelView: IBaseAsynchronousDataView
    {
        #region Public Methods

        /// <summary>
        /// Sets the expected representation of the view
        /// </summary>
        /// <param name="toastNotificationsPanelPresenter">
        /// <see cref="IToastNotificationsPanelPresenter"/>.
        /// </param>
        void SetPresenter(IToastNotificationsPanelPresenter toastNotificationsPanelPresenter);

        /// <summary>
        /// Sets the title caption of the view
        /// </summary>
        /// <param name="caption">
        /// Title caption of this view.
        /// </param>
        void SetCaption(string caption);

        #region Inline Layout

        /// <summary>
        /// Suspends layout.
        /// </summary>
        void SuspendLayout();

        /// <summary>
        /// Resumes layout.
        /// </summary>
        void ResumeLayout();
        #endregion

        #endregion

        #region Add or remove Notification/View

        /// <summary>
        /// Adds Notification View To the View
        /// </summary>
        /// <param name="toastNotificationView">
        /// The toast Notification View.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        void AddToastNotificationToPanel(IToastNotificationView toastNotificationView, int index);

        /// <summary>
        /// Removes Notification View From the View
        /// </summary>
        /// <param name="view">
        /// The Notification View.
        /// </param>
        void RemoveToastNotificationFromPanel(IToastNotificationView view);
        #endregion
    }
}
