namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants
{
    /// <summary>
    /// Shares Sequoia specific view names that are registered in the application.
    /// </summary>
    // ReSharper disable InconsistentNaming
    internal class ViewNames
    {
        internal const string ExportableTabularViewFormat = "view://createDeclarationFromWorksheetDialog/{0}/";
    }
    // ReSharper restore InconsistentNaming
}
