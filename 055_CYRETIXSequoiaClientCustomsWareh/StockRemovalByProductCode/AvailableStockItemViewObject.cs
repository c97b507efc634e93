/*
 * Builds a grid row for one stock record item that the user can pick for removal. It copies
 * display fields from the IStockRecordItem and holds the user's tick and removal quantity, which
 * CreateRemovalMetaDataImpl later reads to build removal requests.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

    public class AvailableStockItemViewObject
    {
        public bool IsSelectedForRemoval { get; set; }

        public DateTime IntoWarehouseDateTime { get; set; }

        public int StockItemNumber { get; set; }

        public string StockLotNumber { get; set; }

        public decimal QuantityRemaining { get; set; }

        public decimal? RemovalQuantity { get; set; }

        public string DutyPaidStatus { get; set; }

        public string PreferenceCode { get; set; }

        public string SerialNumber { get; set; }

        public string GoodsDescription { get; set; }

        public AvailableStockItemViewObject( IStockRecordItem stockItem )
        {
            IntoWarehouseDateTime = stockItem.IntoWarehouseDateTime;
            DutyPaidStatus = stockItem.DutyPaid ? "Duty Paid" : "Duty Unpaid";
            GoodsDescription = stockItem.GoodsDescription;
            // A missing preference code gives a null PreferenceCode rather than an error.
            PreferenceCode = stockItem.PreferenceCode == null ? null : stockItem.PreferenceCode.Code;
            QuantityRemaining = stockItem.QuantityRemaining;
            SerialNumber = stockItem.SerialNumber;
            // Builds a lot label from the stock and item numbers and zero-pads the item number to
            // eight digits. For example, stock 12 and item 345 give "W12-L00000345". Longer item
            // numbers are not truncated.
            StockLotNumber = $"W{stockItem.StockNumber}-L{stockItem.ItemNumber.ToString().PadLeft(8,'0')}";
            StockItemNumber = stockItem.ItemNumber; 
        }
    }
}
