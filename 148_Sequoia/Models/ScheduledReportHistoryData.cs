/*
 * Carries one scheduled report run as an IScheduledReportHistoryData, with the same fields as
 * ScheduledReportHistoryPoco. EndDateTime stays null until an end time is recorded.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{
    internal class ScheduledReportHistoryData : IScheduledReportHistoryData
    {
        public Guid ScheduledReportHistoryId { get; set; }

        public Guid UserId { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime? EndDateTime { get; set; }

        public string ReportType { get; set; }

        public string SearchCriteriaName { get; set; }

        public ReportStatusEnum ReportStatus { get; set; }
    }
}
