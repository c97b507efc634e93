/*
 * Carries one link between a scheduled report and a selected column as an
 * IScheduledReportColumnSelectionData, with the same three ids as its row class.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{
    internal class ScheduledReportColumnSelectionData : IScheduledReportColumnSelectionData
    {
        public Guid ScheduledReportColumnSelectionId { get; set; }

        public Guid ScheduledReportId { get; set; }

        public Guid ScheduledReportColumnId { get; set; }
    }
}
