/*
 * Toast text templates for composite formatting, plus plain titles, nested by report kind.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class ToastNotificationMessages
    {
        public static class CtcReportMessages
        {
            /// <summary>
            /// Argument 0 is formatted with the custom pattern dd/MM/yyyy HH:mm, so pass a DateTime
            /// or DateTimeOffset.
            /// </summary>
            public const string CtGuaranteeReportDownloaded = "{0:dd/MM/yyyy HH:mm} - CT Guarantee report download has been completed.";

            public const string CtGuaranteeReportTitle = "CT Guarantee Report";
        }

        public static class ScheduleReportMessages
        {
            /// <summary>
            /// These templates take three arguments: the date at 0, then 1 and 2 before the word
            /// report. string.Format throws FormatException if fewer are passed.
            /// </summary>
            public const string ScheduleReportDownloaded = "{0:dd/MM/yyyy HH:mm} - {1} {2} report download has been completed.";

            public const string ScheduleReportDownload = "{0:dd/MM/yyyy HH:mm} - {1} {2} report is complete. Please click here to download.";

            public const string DownloadScheduleReportTitle = "Download scheduled report";

            public const string ScheduleReportDownloadedTitle = "Scheduled report";
        }
    }
}
