/*
 * Adapts a scheduled report history record for grid display. Its read-only properties pass the
 * dates and the search criteria name straight through, and turn the status enum and the report
 * type string into readable text. Each getter reads the wrapped record at call time, so nothing is
 * cached and the record must be non-null whenever the grid reads a column.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory
{
    public class ScheduledReportHistoryViewObject
    {
        public IScheduledReportHistory WrappedScheduledReportHistory { get; set; }

        public string SearchCriteriaName
        {
            get { return WrappedScheduledReportHistory.SearchCriteriaName; }
        }

        /// <summary>
        /// The four known statuses map to labels. Any other ReportStatusEnum value, such as an
        /// integer cast to the enum, throws ArgumentOutOfRangeException when this column is read.
        /// </summary>
        public string Action
        {
            get
            {
                switch (WrappedScheduledReportHistory.ReportStatus)
                {
                    case ReportStatusEnum.NotSet:
                        return "Not Set";
                    case ReportStatusEnum.Started:
                        return "Started";
                    case ReportStatusEnum.Failed:
                        return "Failed";
                    case ReportStatusEnum.Completed:
                        return "Completed";
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public string ReportType
        {
            get { return GetUserFriendlyReportType(WrappedScheduledReportHistory.ReportType); }
        }

        private string GetUserFriendlyReportType(string reportType)
        {
            if (String.IsNullOrEmpty(reportType))
            {
                return string.Empty;
            }
            switch (reportType)
            {
                case "type://declarationSearch":
                    return "Declaration";
                case "type://declarationReport":
                    return "Declaration Report";
                default:
                    return "Report type is not specified";
            }
        }

        public DateTime StartDateTime
        {
            get { return WrappedScheduledReportHistory.StartDateTime; }
        }

        /// <summary>
        /// Nullable and passed through unchanged, so a record with no end time reaches the grid as
        /// null.
        /// </summary>
        public DateTime? EndDateTime
        {
            get { return WrappedScheduledReportHistory.EndDateTime; }
        }

        /// <summary>
        /// Stores the reference without a null check; a null record only fails later, when a
        /// property getter dereferences it.
        /// </summary>
        public ScheduledReportHistoryViewObject(IScheduledReportHistory wrappedScheduledReportHistory)
        {
            WrappedScheduledReportHistory = wrappedScheduledReportHistory;
        }
    }
}
