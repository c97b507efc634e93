/*
 * Defines the subscription message name for an updated account as an internal static string.
 */
namespace CYRETIX.Sequoia.Client.Crm.Constants
{
    internal static class SubscriptionMessageNames
    {
        #region Constants

        internal static string AccountUpdatedMessageName = "accountUpdated";

        #endregion Constants
    }
}
