/*
 * Describes a recurring report for a user: a list of ordered columns, a frequency-based schedule,
 * and delivery options. The two output flags let a report go to the file system, by email, or
 * both, and CompressFile can compress it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Reporting
{
    public interface IScheduledReport : ISequoiaEntity, IUniqueIdentifier
    {
        IEntityIdentifier SearchCriteriaUserIdentifier { get; set; }

        Guid UserId { get; set; }

        string ScheduledReportType { get; set; }

        IList<IScheduledReportColumn> SelectedColumns { get; set; }

        string EmailRecipients { get; set; }

        string EmailSubject { get; set; }

        string EmailBody { get; set; }

        string Filename { get; set; }

        /// <summary>
        /// StartDate and ExpiryDate are both nullable, so a schedule can exist without a start or
        /// an end.
        /// </summary>
        DateTime? StartDate { get; set; }

        ReportFrequencyEnum Frequency { get; set; }

        int? DayOfMonth { get; set; }

        DateTime? ExpiryDate { get; set; }

        bool CompressFile { get; set; }

        bool OutputToFileSystem { get; set; }

        bool SendAsEmail { get; set; }
    }
}
