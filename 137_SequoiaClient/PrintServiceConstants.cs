/*
 * Internal string constants shared within the print service namespace.
 */
namespace CYRETIX.Sequoia.Reporting.PrintService
{
    internal static class PrintServiceConstants
    {
        /// <summary>
        /// Composite format that joins two values with a hyphen, so "X" and "Y" give "X-Y".
        /// </summary>
        internal const string ReportToRoleMappingKeyFormat = "{0}-{1}";
        internal const string NotificationEventName = "publishReport";
    }
}
