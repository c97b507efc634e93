using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to represent information about a stock Item returned from warehouse summary query
    /// </summary>
    public interface IWarehouseStockSummaryData
    {
        /// <summary>
        /// The lot number attribute of the stock item
        /// </summary>
        string StockLotNumber { get; set; }

        /// <summary>
        /// Site where the stock is being held
        /// </summary>
        string WarehouseSite { get; set; }

        /// <summary>
        /// The product code of the stock item
        /// </summary>
        string ProductCode { get; set; }

        /// <summary>
        /// The Status of duty
        /// </summary>
        bool DutyStatus { get; set; }

        /// <summary>
        /// The warehouse authorisation for the stock item
        /// </summary>
        string WarehouseAuthorisation { get; set; }

        /// <summary>
        /// The time the stock arrived in the warehouse
        /// </summary>
        DateTime IntoWarehouseDateTime { get; set; }
        
        /// <summary>
        /// Depositor holder of the stock item
        /// </summary>
        string Depositor { get; set; }

        /// <summary>
        /// Owner holder of the stock item
        /// </summary>
        string Owner { get; set; }

        /// <summary>
        /// The amount of stock in the Warehouse at arrival
        /// </summary>
        decimal QuantityIntoWarehouse { get; set; }

        /// <summary>
        /// The amount of stock left in the warehouse
        /// </summary>
        decimal QuantityRemaining { get; set; }

        /// <summary>
        /// The description of the goods
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        /// The currency the monetary values for the stock item are held
        /// </summary>
        string Currency { get; set; }

        /// <summary>
        /// The unit price of the item
        /// </summary>
        decimal UnitPrice { get; set; }

        /// <summary>
        /// The total value for the stock item
        /// </summary>
        decimal ValueIntoWarehouse { get; set; }

        /// <summary>
        /// Outstanding amount of monetary value left in the warehouse
        /// </summary>
        decimal ValueRemaining { get; set; }

        /// <summary>
        /// The commodity code for the item
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// Any additional information associated with the commodity code
        /// </summary>
        string CommodityAdditionalCode { get; set; }

        /// <summary>
        /// The origin country of the stock item
        /// </summary>
        string OriginCountry { get; set; }

        /// <summary>
        /// Is the stock being preferential or non-preferential
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        /// The gross mass of the stock item in KG
        /// </summary>
        decimal ItemGrossMass { get; set; }

        /// <summary>
        /// The net mass of the stock item in KG
        /// </summary>
        decimal ItemNetMass { get; set; }

        /// <summary>
        /// The datetime that the stock item was created
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// The Stock Keeping Unit code of the stock item
        /// </summary>
        string Sku { get; set; }

        /// <summary>
        /// A serial number of the stock item
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        /// Any purchase orders associated directly with the stock
        /// </summary>
        string PurchaseOrder { get; set; }

        /// <summary>
        /// Any invoice numbers associated directly with the stock
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        /// The quota order number associated with the stock
        /// </summary>
        string QuotaOrderNumber { get; set; }

        /// <summary>
        /// The customer's reference for the stock
        /// </summary>
        string CustomerReference { get; set; }

        /// <summary>
        /// The user that created the stock item
        /// </summary>
        string CreatedBy { get; set; }

        /// <summary>
        /// The datetime that the stock item was modified
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// The user that modified the stock item
        /// </summary>
        string ModifiedBy { get; set; }
        
        /// <summary>
        /// The stock number for the stock record
        /// </summary>
        string StockNumber { get; set; }
        
        /// <summary>
        /// The unique reference id of the stock item
        /// </summary>
        Guid StockItemId { get; set; }

        /// <summary>
        /// The unique reference of the stock record
        /// </summary>
        Guid StockHeaderId { get; set; }

        /// <summary>
        /// The job reference applied to the stock record
        /// </summary>
        string JobReference { get; set; }
    }
}
