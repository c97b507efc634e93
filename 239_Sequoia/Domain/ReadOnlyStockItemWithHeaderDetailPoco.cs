/*
 * Extends ReadOnlyStockItemPoco with the stock header's reference number and duty-paid flag, for
 * reads that join in the header.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    public class ReadOnlyStockItemWithHeaderDetail: ReadOnlyStockItemPoco
    {
        public string StockHeaderReferenceNumber { get; set; }

        public bool DutyPaid { get; set; }
    }
}
