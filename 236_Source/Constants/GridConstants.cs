/*
 * Holds the assembly-internal string key for an unbound alert-level grid column.
 */
namespace CYRETIX.Sequoia.Client.Crm.Constants
{
    internal static class GridConstants
    {
        #region Constants

        internal const string UnboundAlertLevelColumn = "UnboundAlertLevelColumn";

        #endregion Constants
    }
}
