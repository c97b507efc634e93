/*
 * Holds one row of JobReportData.DepDataSources. Received stays null until a receipt time is
 * known.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;

    public class JobReportDepData
    {
        public string Location { get; set; }

        public string Customs { get; set; }

        public DateTime? Received { get; set; }

        public string UniqueConsignmentReference { get; set; }
    }
}
