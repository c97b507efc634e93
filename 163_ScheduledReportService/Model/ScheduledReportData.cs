/*
 * Plain property classes that carry scheduled report, report column and report history records in
 * the shape the data layer uses. Their nullable members mark values that a stored record may lack.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Model
{ 
    /// <summary>
    /// Internal data model for Scheduled Reports micro ORM
    /// </summary>
    class ScheduledReportData : IScheduledReportData
    {
        public Guid ScheduledReportId { get; set; }
        /// <summary>
        /// When the record is converted to the domain, null here becomes a null search criteria
        /// identifier.
        /// </summary>
        public Guid? SearchCriteriaUserId { get; set; }
        public Guid UserId { get; set; }
        public string ScheduledReportType { get; set; }
        /// <summary>
        /// This must be non-null when the record is converted to the domain, since each column is
        /// mapped in turn.
        /// </summary>
        public IList<IScheduledReportColumnData> SelectedColumns { get; set; }
        public string Filename { get; set; }
        public string EmailRecipients { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Holds the integer form of ReportFrequencyEnum, and null maps to the enum default.
        /// </summary>
        public int? Frequency { get; set; }
        public int? DayOfMonth { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public bool CompressFile { get; set; }
        public bool OutputToFileSystem { get; set; }
        public bool SendAsEmail { get; set; }
    }

    class ScheduledReportColumnData: IScheduledReportColumnData
    {
        public Guid ScheduledReportColumnId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
    }

    class ScheduledReportHistoryData: IScheduledReportHistoryData
    {
        public Guid ScheduledReportHistoryId { get; set; }
        public Guid UserId { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public string ReportType { get; set; }
        public string SearchCriteriaName { get; set; }
        public Common.Domain.Enum.ReportStatusEnum ReportStatus { get; set; }
    }
}
