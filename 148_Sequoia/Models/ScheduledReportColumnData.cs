/*
 * Carries a report column's id, name and sort order as an IScheduledReportColumnData, matching the
 * fields of ScheduledReportColumnPoco.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{
    internal class ScheduledReportColumnData : IScheduledReportColumnData
    {
        public Guid ScheduledReportColumnId { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }
    }
}
