namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// Class for storing all clients error codes
    /// </summary>
    internal class ErrorCodes
    {
        #region Fields

        /// <summary>
        /// Error code for failure to fetch accounts
        /// </summary>
        internal const string FetchDataErrorCode = "08791";

        /// <summary>
        /// Error code for failure to create Crm account
        /// </summary>
        internal const string OpenAccountErrorCode = "08792";

        /// <summary>
        /// Error code for failure to send email reports
        /// </summary>
        internal const string EmailReportsErrorCode = "08793";

        /// <summary>
        /// Error code for failure to load list of email reports
        /// </summary>
        internal const string EmailReportsListErrorCode = "08794";

        /// <summary>
        /// Error code for failure to load list of scheduled reports in scheduled declaration report dialog
        /// </summary>
        internal const string ScheduledDeclarationReportErrorCode = "08795";

        /// <summary>
        /// Error code for failure to load scheduled reports in scheduled declration reports dialog
        /// </summary>
        internal const string ScheduledDeclarationReportHostErrorCode = "08796";

        /// <summary>
        /// Error code for failure to load scheduled report history
        /// </summary>
        internal const string ScheduledReportHistoryErrorCode = "08797";

        #endregion
    }
}
