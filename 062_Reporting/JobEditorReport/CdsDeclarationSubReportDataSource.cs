/*
 * Turns one CDS declaration record into display strings for a job report sub-report. The
 * identifying fields are copied unchanged. The four money totals are formatted to two decimal
 * places, and any null total becomes an empty string.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;

    public class CdsDeclarationSubReportDataSource
    {
        #region Public Properties

        public string LocalReferenceNumber { get; private set; }

        public string Type { get; private set; }

        public string DeclarationUcr { get; private set; }

        public string Status { get; private set; }

        public string MovementReferenceNumber { get; private set; }

        public string DefermentNumber { get; private set; }

        public string TotalDuty { get; private set; }

        public string TotalVat { get; private set; }

        public string TotalOther { get; private set; }

        public string TotalRevenue { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each call overwrites all ten properties from data. The totals are not checked against
        /// each other: TotalRevenue comes from data.Total, not from adding up the other three.
        /// </summary>
        public void MapDataSourceProperties(JobReportCdsDeclarationReportData data)
        {
            this.LocalReferenceNumber = data.LocalReferenceNumber;
            this.Type = data.Type;
            this.DeclarationUcr = data.DeclarationUcr;
            this.Status = data.Status;
            this.MovementReferenceNumber = data.MovementReferenceNumber;
            this.DefermentNumber = data.DefermentNumber;
            // "F2" always gives two decimals, so 12.5 becomes "12.50" and 3.456 rounds to "3.46".
            // The decimal separator follows the current culture.
            this.TotalDuty = data.Duty != null ? ((decimal)data.Duty).ToString("F2") : string.Empty;
            this.TotalVat = data.Vat != null ? ((decimal)data.Vat).ToString("F2") : string.Empty;
            this.TotalOther = data.Other != null ? ((decimal)data.Other).ToString("F2") : string.Empty;
            this.TotalRevenue = data.Total != null ? ((decimal)data.Total).ToString("F2") : string.Empty;
        }

        #endregion
    }
}
