using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transfer the data from a Item in a Stock Record within the Warehouse Management Context
    /// </summary>
    public interface IStockRecordItemData
    {
        Guid StockItemId { get; set; }
        Guid StockHeaderId { get; set; }

        /// <summary>
        /// The Owner of the stock
        /// </summary>
        IStockPartyData Owner { get; set; }

        /// <summary>
        /// The Depositor of the stock
        /// </summary>
        IStockPartyData Depositor { get; set; }

        /// <summary>
        /// Documents attached to the stock
        /// </summary>
        IList<IStockItemDocumentData> StockItemDocuments { get; set; }

        /// <summary>
        /// AiStatements attached to the stock
        /// </summary>
        IList<IStockItemAiStatementData> StockItemAiStatements { get; set; }

        /// <summary>
        /// The total warehouse authorisation allocated to this stock ID
        /// </summary>
        string WarehouseAuthorisation { get; set; }

        /// <summary>
        /// The stock number of the stock item, this can be system generated or passed into the system
        /// <remarks>If it is a lot number stock item this i dependent on the site the stock was assigned</remarks>
        /// </summary>
        string StockNumber { get; set; }

        /// <summary>
        /// Has this stock already been duty paid?
        /// </summary>
        bool DutyPaid { get; set; }
        
        /// <summary>
        /// The site the stock is being held at
        /// </summary>
        Guid? WarehouseSiteId { get; set; }

        /// <summary>
        /// The currency the monetary values of the stock item are in
        /// </summary>
        Guid CurrencyId { get; set; }

        /// <summary>
        /// Dispatch country of the stock item
        /// </summary>
        Guid? DispatchCountryId { get; set; }

        /// <summary>
        /// Origin country of the stock item
        /// </summary>
        Guid? OriginCountryId { get; set; }

        /// <summary>
        /// Is there a preferential trade agreement between origin and destination countries
        /// </summary>
        Guid? PreferenceCodeId { get; set; }
        
        /// <summary>
        /// The Valuation method to be applied to the stock
        /// </summary>
        Guid? ValuationMethodCodeId { get; set; }

        /// <summary>
        /// The valuation adjustment code to be applied to the stock
        /// </summary>
        Guid? ValuationAdjustmentCodeId { get; set; }

        /// <summary>
        /// The vat rate of the stock item
        /// </summary>
        Guid? VatRateId { get; set; }

        /// <summary>
        /// The Stock Item number for the stock record
        /// </summary>
        int ItemNumber { get; set; }
        
        /// <summary>
        /// The datetime the stock arrived in the warehouse
        /// </summary>
        DateTime IntoWarehouseDateTime { get; set; }

        /// <summary>
        /// The datetime the stock record was closed off, will be null if still open
        /// </summary>
        DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// The quantity of stock that arrived within the warehouse
        /// </summary>
        decimal QuantityIntoWarehouse { get; set; }

        /// <summary>
        /// The quantity of stock which remains in the warehouse
        /// </summary>
        decimal QuantityRemaining { get; set; }

        /// <summary>
        /// The total monetary value of the stock which arrived in the warehouse
        /// </summary>
        decimal ValueIntoWarehouse { get; set; }

        /// <summary>
        /// The total monetary value of the stock remaining within the warehouse
        /// </summary>
        decimal ValueRemaining { get; set; }

        /// <summary>
        /// Stock item product code
        /// </summary>
        string ProductCode { get; set; }

        /// <summary>
        /// The Stock Keeping Unit code of the stock item
        /// </summary>
        string Sku { get; set; }

        /// <summary>
        /// A serial number for the stock
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        /// The description of the goods
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        /// The Purchase order number associated with the stock
        /// </summary>
        string PurchaseOrder { get; set; }

        /// <summary>
        /// The invoice number associated with the stock
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        /// The unit price of the stock
        /// </summary>
        decimal UnitPrice { get; set; }

        /// <summary>
        /// The commodity code of the stock
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// The commodity code additional codes associated with the commodity code
        /// </summary>
        string CommodityAdditionalCode { get; set; }

        /// <summary>
        /// The gross mass (in kilograms) of the stock
        /// </summary>
        decimal? ItemGrossMass { get; set; }

        /// <summary>
        /// The gross mass remaining (in kilograms) of the stock
        /// </summary>
        decimal? ItemGrossMassRemaining { get; set; }

        /// <summary>
        /// The customs procedure code for the item
        /// </summary>
        string CustomsProcedureCode { get; set; }

        /// <summary>
        /// The net mass (in kilograms) of the stock
        /// </summary>
        decimal? ItemNetMass { get; set; }

        /// <summary>
        /// The net mass remaining (in kilograms) of the stock
        /// </summary>
        decimal? ItemNetMassRemaining { get; set; }

        /// <summary>
        /// The quota associated with the stock
        /// </summary>
        string QuotaOrderNumber { get; set; }

        /// <summary>
        /// Holds any additional units associated with the stock item
        /// </summary>
        decimal? ItemThirdQuantity { get; set; }

        /// <summary>
        /// The percentage that the value should be adjusted by
        /// </summary>
        decimal? ValuationAdjustmentPercentage { get; set; }

        /// <summary>
        /// The customers reference nubmer that can be applied directly on the stock record
        /// </summary>
        string CustomerReference { get; set; }

        /// <summary>
        /// The Anti-dumping duty percentage
        /// </summary>
        decimal? AntiDumpingDutyPercent { get; set; }

        /// <summary>
        /// The user who created the record
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// The datetime the record was created
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// The user who last modified the record
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The datetime the record was last modified
        /// </summary>
        DateTime? ModifiedOn { get; set; }
        
        /// <summary>
        /// A list of events that have been associated with the stock
        /// </summary>
        IList<IStockEventData> StockEvents { get; set; }

        /// <summary>
        /// A list of all removals associated with the Stock Item
        /// </summary>
        IList<IStockRemovalData> StockRemovals { get; set; }

        /// <summary>
        /// An object representing a lot number stock record that can be used for accounting purposes
        /// </summary>
        IAssociatedStockItemData AssociatedStockItem { get; set; }
    }
}
