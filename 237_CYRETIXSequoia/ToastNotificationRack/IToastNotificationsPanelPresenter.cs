namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    #region Using Directives

    using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using System;

    #endregion

    /// <summary>
    /// Defines the interface for notification panel
    /// </summary>
    public interface IToastNotificationsPanelPresenter : IBaseAsynchronousDataViewPresenter
    {
        #region Public Properties

        /// <summary>
        /// Gets the View.
        /// </summary>
        IToastNotificationsPanelView View { get; }
        #endregion

        #region Public Methods
        /// <summary>
        /// The method to Setup the Presenter.
        /// </summary>
        /// <param name="retryAction">The retry action if "Retry" is required.</param>
        void SetUpPresenter(Action retryAction);

        /// <summary>
        /// Remove Toast Notification and Associated View from collection/panel
        /// </summary>
        /// <param name="toastNotification">Remove the toast and its view.</param>
        void RemoveToastNotification(IToastNotification toastNotification);

        /// <summary>
        /// Add Toast Notification and Associated View from collection/panel
        /// </summary>
        /// <param name="toastNotification">Add the toast and its view to the top.</param>
        void AddToastNotification(IToastNotification toastNotification);
        /// <summary>
        /// Gets the command that clears all toast notifications.
        /// </summary>
        ICommand ClearAllToastNotificationCommand { get; }

        #endregion
    }
}
