/*
 * Formats a job's costing data for a sub-report. It joins the sales invoice numbers into one
 * comma-separated string and copies the status.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using System.Linq;

    public class JobCostingSubReportDataSource
    {
        #region Public Properties

        public string SalesInvoiceNumbers { get; private set; }

        public string Status { get; private set; }

        #endregion

        #region Public Methods

        public void MapDataSourceProperties(JobReportJobCostingData data)
        {
            // When the invoice list is null or empty, SalesInvoiceNumbers is not assigned. It then
            // keeps its previous value, which is null on a new instance.
            if (data.SalesInvoiceNumbers != null && data.SalesInvoiceNumbers.Any())
            {
                SalesInvoiceNumbers = string.Join(", ", data.SalesInvoiceNumbers);
            }

            Status = data.Status;
        }

        #endregion
    }
}
