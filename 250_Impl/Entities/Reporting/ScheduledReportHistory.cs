/*
 * Plain record of one scheduled report run for a user, holding its report type, the saved search
 * name it used, its timing and its status.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Reporting
{
    public class ScheduledReportHistory : IScheduledReportHistory
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid UserId { get; set; }
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// EndDateTime is nullable, unlike StartDateTime, so a run can be stored before it has an
        /// end time.
        /// </summary>
        public DateTime? EndDateTime { get; set; }
        public string ReportType { get; set; }
        public string SearchCriteriaName { get; set; }
        public ReportStatusEnum ReportStatus { get; set; }
    }
}
