/*
 * Stores a user's report schedule: type, chosen columns, email settings, filename, start and
 * expiry dates, frequency and output flags, with no scheduling logic of its own.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting {
    public class ScheduledReport : IScheduledReport {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier SearchCriteriaUserIdentifier { get; set; }
        public Guid UserId { get; set; }
        public string ScheduledReportType { get; set; }        
        public IList<IScheduledReportColumn> SelectedColumns { get; set; }
        public string EmailRecipients { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        public string Filename { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// An enum field, so an unset schedule takes the enum's zero value; DayOfMonth is a
        /// separate nullable int and is not range-checked here.
        /// </summary>
        public ReportFrequencyEnum Frequency { get; set; }
        public int? DayOfMonth { get; set; }
        public DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// All three output flags default to false.
        /// </summary>
        public bool CompressFile { get; set; }
        public bool OutputToFileSystem { get; set; }
        public bool SendAsEmail { get; set; }
    }
}
