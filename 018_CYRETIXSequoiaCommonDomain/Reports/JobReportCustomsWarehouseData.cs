/*
 * Holds the customs warehouse section referenced by JobReportData.CustomsWarehouseDataSource.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    public class JobReportCustomsWarehouseData
    {
        public string StockNumber { get; set; }

        public string WarehouseId { get; set; }

        public string Depositor { get; set; }

        public string Site { get; set; }
    }
}
