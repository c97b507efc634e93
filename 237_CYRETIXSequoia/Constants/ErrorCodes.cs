/*
 * Error code strings for the toast notifications module, kept as constants visible only inside
 * this assembly.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.Constants
{
    internal static class ErrorCodes
    {
        #region GetUserNotificationsErrorCode Error Codes
        /// <summary>
        /// 91000 - 91999 ToastNotificationsModule
        /// </summary>
        internal const string GetUserNotificationsErrorCode = "91000";
    }
    #endregion
}
