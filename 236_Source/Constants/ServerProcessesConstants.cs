/*
 * Holds the URI of the server process that the add-account presenter sends a newly saved account
 * to.
 */
#region Imports
#endregion Imports

namespace CYRETIX.Sequoia.Client.Crm.Constants
{
    internal static class ServerProcesses
    {
        #region Constants
        internal static string AfterAccountModifiedProcessUri = "process://process.modified.account";

        #endregion Constants
    }
}
