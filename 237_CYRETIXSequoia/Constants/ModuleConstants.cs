/*
 * Holds the controller name string that the toast notifications module uses internally.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.Constants
{
    internal static class ModuleConstants
    {
        public const string ToastNotificationsCountStatusBarItemControllerName = @"toastNotificationCountController";
    }
}
