namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Constants
{
    /// <summary>
    /// The scheduled report service constants.
    /// </summary>
    public static class ScheduledReportType
    {
        /// <summary>
        /// The declaration search report type.
        /// </summary>
        public const string DeclarationSearch = "type://declarationSearch";
        /// <summary>
        /// The declaration report type.
        /// </summary>
        public const string DeclarationReport = "type://declarationReport";
    }
}
