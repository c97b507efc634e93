/*
 * Records one run of a scheduled report: who it was for, its type, the search criteria name and
 * the status.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Reporting
{
    public interface IScheduledReportHistory : ISequoiaEntity, IUniqueIdentifier
    {
        Guid UserId { get; set; }

        DateTime StartDateTime { get; set; }

        /// <summary>
        /// Nullable, unlike StartDateTime, so a run can be stored without an end time.
        /// </summary>
        DateTime? EndDateTime { get; set; }

        string ReportType { get; set; }

        string SearchCriteriaName { get; set; }

        ReportStatusEnum ReportStatus { get; set; }
    }
}
