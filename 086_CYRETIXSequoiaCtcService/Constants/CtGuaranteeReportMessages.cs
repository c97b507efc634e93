/*
 * Format strings for the status messages and the title of the CT guarantee report. Each message
 * starts with placeholder {0}, which is shown as day/month/year and 24-hour time, so it needs a
 * DateTime argument. The queued and created texts match the literals that
 * GenerateCtGuaranteeReportImpl formats with DateTime.Now for its toast.
 */
namespace CYRETIX.Sequoia.CtcService.Constants
{
    public static class CtGuaranteeReportMessages
    {
        public const string CtGuaranteeReportComplete = "{0:dd/MM/yyyy HH:mm} - Report is complete. Please click here to download.";
        public const string CtGuaranteeReportFailed = "{0:dd/MM/yyyy HH:mm} - Report failed. Please try again. If the problem persists, please contact the CYRETIX service desk.";
        public const string CtGuaranteeReportCancelled = "{0:dd/MM/yyyy HH:mm} - Report has been cancelled.";
        public const string CtGuaranteeReportBeingFinalised = "{0:dd/MM/yyyy HH:mm} - Report is being finalised. You will be notified when the report is ready for download.";
        /// <summary>
        /// Placeholder {1} takes the percentage as a plain number. Passing 45 gives "Report is 45%
        /// complete".
        /// </summary>
        public const string CtGuaranteeReportProgressUpdate = "{0:dd/MM/yyyy HH:mm} - Report is {1}% complete. To cancel click here.";
        public const string CtGuaranteeReportCreated = "{0:dd/MM/yyyy HH:mm} - Report is being created, this may take some time. To cancel click here.";
        public const string CtGuaranteeReportQueued = "{0:dd/MM/yyyy HH:mm} - Report is currently queued. To cancel click here.";
        public const string CtGuaranteeReportTitle = "CT Guarantee Report";
    }
}
