/*
 * Carries a scheduled report as an IScheduledReportData for code outside the PetaPoco layer. Its
 * shape differs from ScheduledReportPoco: the report type is a string rather than a type id, and
 * the selected columns are held directly as a list. The schedule fields also drop their Email
 * prefix, and the attachment name is called Filename. Any mapping between the two classes must
 * account for each of these differences.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{
    internal class ScheduledReportData : IScheduledReportData
    {
        public Guid ScheduledReportId { get; set; }

        public Guid? SearchCriteriaUserId { get; set; }

        public Guid UserId { get; set; }

        public string ScheduledReportType { get; set; }

        public IList<IScheduledReportColumnData> SelectedColumns { get; set; }

        public string EmailRecipients { get; set; }

        public string EmailSubject { get; set; }

        public string EmailBody { get; set; }

        public string Filename { get; set; }

        public DateTime? StartDate { get; set; }

        public int? Frequency { get; set; }

        public int? DayOfMonth { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public bool CompressFile { get; set; }

        public bool OutputToFileSystem { get; set; }

        public bool SendAsEmail { get; set; }
    }
}
