/*
 * Holds one CDS declaration row for a job report, as an item in
 * JobReportData.CdsDeclarationsDataSource. Total is stored on its own, and nothing here adds Duty,
 * Vat and Other to produce it.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    public class JobReportCdsDeclarationReportData
    {
        public string LocalReferenceNumber { get; set; }

        public string Type { get; set; }

        public string DeclarationUcr { get; set; }

        public string Status { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string DefermentNumber { get; set; }

        public decimal? Duty { get; set; }

        public decimal? Vat { get; set; }

        public decimal? Other { get; set; }

        public decimal? Total { get; set; }
    }
}
