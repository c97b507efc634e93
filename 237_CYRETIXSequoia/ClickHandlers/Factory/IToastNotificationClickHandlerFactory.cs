namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Factory
{
    /// <summary>
    /// Interface for the ToastNotificationClickHandlerFactory
    /// </summary>
    public interface IToastNotificationClickHandlerFactory
    {
        /// <summary>
        /// Resolves a handler based on the processUri passed in
        /// </summary>
        /// <param name="processUri">The string that represents processUri.</param>
        /// <returns>The <see cref="IToastNotificationClickHandler"/>.</returns>
        IToastNotificationClickHandler GetHandler(string processUri);
    }
}
