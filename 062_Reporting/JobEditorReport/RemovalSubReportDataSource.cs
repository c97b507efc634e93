/*
 * Copies a JobReportRemovalData record into display strings for one removal row. Customs is
 * exposed as CustomsDetails, and the optional entry date is formatted as day/month/year with
 * 24-hour time, or left empty when absent.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Reports;

namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    public class RemovalSubReportDataSource
    {
        public string CustomsDetails { get; private set; }
        public string Destination { get; private set; }
        public string EntryNumber { get; private set; }
        public string Type { get; private set; }
        public string DateOfEntry { get; private set; }

        public void MapDataSourceProperties(JobReportRemovalData data)
        {
            CustomsDetails = data.Customs;
            Destination = data.Destination;
            EntryNumber = data.EntryNumber;
            Type = data.Type;
            DateOfEntry = data.DateOfEntry?.ToString("dd/MM/yyyy HH:mm") ?? string.Empty;
        }
    }
}
