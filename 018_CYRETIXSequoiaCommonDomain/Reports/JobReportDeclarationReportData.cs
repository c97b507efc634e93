/*
 * Holds one declaration row for JobReportData.DeclarationsDataSource. Its amounts are nullable
 * decimals, so a missing duty differs from a zero duty. Total is stored directly and is not
 * computed from the other amounts.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    public class JobReportDeclarationReportData
    {
        public string DeclarationUcr { get; set; }

        public string Type { get; set; }

        public string EntryNumber { get; set; }

        public string Status { get; set; }

        public string Route { get; set; }

        public string StateOfEntry { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string DefermentNumber { get; set; }

        public decimal? Duty { get; set; }

        public decimal? Vat { get; set; }

        public decimal? Other { get; set; }

        public decimal? Total { get; set; }
    }
}
