/*
 * Copies one customs warehouse record's four text fields into properties a sub-report binds to.
 * Values, including nulls, pass through unchanged.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;

    public class CustomsWarehousingSubReportDataSource
    {
        #region Public Properties

        public string StockNumber { get; private set; }

        public string WarehouseId { get; private set; }

        public string Depositor { get; private set; }

        public string Site { get; private set; }

        #endregion

        #region Public Methods

        public void MapDataSourceProperties(JobReportCustomsWarehouseData data)
        {
            StockNumber = data.StockNumber;
            WarehouseId = data.WarehouseId;
            Depositor = data.Depositor;
            Site = data.Site;
        }

        #endregion
    }
}
