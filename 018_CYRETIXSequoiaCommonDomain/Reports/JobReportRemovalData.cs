/*
 * Holds the removal section referenced by JobReportData.RemovalDataSource. DateOfEntry is
 * nullable, so it can stay unset.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;

    public class JobReportRemovalData
    {
        public string Type { get; set; }

        public string Customs { get; set; }

        public string Destination { get; set; }

        public string EntryNumber { get; set; }

        public DateTime? DateOfEntry { get; set; }
    }
}
