namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface for the ToastNotification Click Handler Wrapper
    /// </summary>
    public interface IToastNotificationClickHandlerWrapper : IToastNotificationClickHandler
    {
        /// <summary>
        /// Gets or sets Query Parameters (may be null)
        /// </summary>
        Dictionary<string, string> QueryParameters { get; set; }
    }
}
