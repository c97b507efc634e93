namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers
{
    /// <summary>
    /// Interface for ToastNotification Click Handler
    /// </summary>
    public interface IToastNotificationClickHandler
    {
        /// <summary>
        /// Called when user clicks on toast notification to perform specific action
        /// </summary>
        void HandleClick();
    }
}
