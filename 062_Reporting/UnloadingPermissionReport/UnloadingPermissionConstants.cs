/*
 * Holds the link path that the unloading permission printer assigns to LinkUri.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport
{
    internal class UnloadingPermissionConstants
    {
        internal const string LinkUri = @"\nctsdeclaration\unloadingPermission";
    }
}
