/*
 * Turns one declaration record into display strings for a job report sub-report. Reference, entry
 * and status fields are copied unchanged. The four totals are formatted to two decimals, with null
 * shown as empty.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;

    public class DeclarationSubReportDataSource
    {
        #region Public Properties

        public string Ducr { get; private set; }

        public string EntryDetails { get; private set; }

        public string EntryRoute { get; private set; }

        public string StatusOfExportEntry { get; private set; }

        /// <summary>
        /// This is the only property here with a public setter. Code outside the class can replace
        /// it after MapDataSourceProperties has run.
        /// </summary>
        public string Status { get; set; }

        public string Mrn { get; private set; }

        public string Deferment { get; private set; }

        public string TotalDuty { get; private set; }

        public string TotalVat { get; private set; }

        public string TotalOther { get; private set; }

        public string TotalRevenue { get; private set; }

        public string ReportDeclarationType { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Several property names differ from their sources: Ducr comes from DeclarationUcr,
        /// StatusOfExportEntry from StateOfEntry, and Mrn from MovementReferenceNumber.
        /// </summary>
        public void MapDataSourceProperties(JobReportDeclarationReportData data)
        {
            this.Ducr = data.DeclarationUcr;
            this.EntryDetails = data.EntryNumber;
            this.EntryRoute = data.Route;
            this.StatusOfExportEntry = data.StateOfEntry;
            this.Status = data.Status;
            this.Mrn = data.MovementReferenceNumber;
            this.Deferment = data.DefermentNumber;
            // A null total gives an empty string. A zero total gives "0.00", so zero and missing
            // stay distinguishable on the report.
            this.TotalDuty = data.Duty != null ? ((decimal)data.Duty).ToString("F2") : string.Empty;
            this.TotalVat = data.Vat != null ? ((decimal)data.Vat).ToString("F2") : string.Empty;
            this.TotalOther = data.Other != null ? ((decimal)data.Other).ToString("F2") : string.Empty;
            this.TotalRevenue = data.Total != null ? ((decimal)data.Total).ToString("F2") : string.Empty;
            // ReportDeclarationType is filled from data.Type as it stands.
            this.ReportDeclarationType = data.Type;
        }

        #endregion
    }
}
