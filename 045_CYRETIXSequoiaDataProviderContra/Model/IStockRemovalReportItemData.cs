using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to represent a result from a stock removal report query
    /// </summary>
    public interface IStockRemovalReportItemData
    {
        /// <summary>
        /// The system generated identifier for the removal
        /// </summary>
        Guid StockRemovalId { get; set; }

        /// <summary>
        /// A system generated reference number for a removal, combination of lot number and removal number
        /// </summary>
        string RemovalReference { get; set; }

        /// <summary>
        /// The date of the removal
        /// </summary>
        DateTime RemovalDate { get; set; }

        /// <summary>
        /// The declaration Id that resulted in the removal occurring via an out of warehouse declaration
        /// </summary>
        Guid? OutOfWarehouseDeclarationId { get; set; }

        /// <summary>
        /// The declaration item Id that resulted in the removal occurring via an out of warehouse declaration
        /// </summary>
        Guid? DeclarationItemId { get; set; }

        /// <summary>
        /// The cds declaration Id that resulted in the removal occurring via an out of warehouse cds declaration
        /// </summary>
        Guid? OutOfWarehouseCdsDeclarationId { get; set; }

        /// <summary>
        /// The cds declaration item Id that resulted in the removal occurring via an out of warehouse cds declaration
        /// </summary>
        Guid? CdsDeclarationItemId { get; set; }

        /// <summary>
        /// The date the stock record arrived in the warehouse
        /// </summary>
        DateTime IntoWarehouseDate { get; set; }

        /// <summary>
        /// The job reference entered onto the stock record
        /// </summary>
        string IntoWarehouseJobReference { get; set; }

        /// <summary>
        /// The short code for the owner of the stock
        /// </summary>
        string OwnerShortCode { get; set; }

        /// <summary>
        /// The name of the owner of the stock
        /// </summary>
        string OwnerName { get; set; }

        /// <summary>
        /// The customer's reference for the stock record
        /// </summary>
        string CustomerReference { get; set; }

        /// <summary>
        /// The quantity removed from the Stock Record in this instance of removal
        /// </summary>
        int RemovalQuantity { get; set; }

        /// <summary>
        /// The short code for the depositor of the stock
        /// </summary>
        string DepositorShortCode { get; set; }

        /// <summary>
        /// The name of the depositor of the stock
        /// </summary>
        string DepositorName { get; set; }

        /// <summary>
        /// The warehouse authorisation number for the stock
        /// </summary>
        string WarehouseAuthorisation { get; set; }
        
        /// <summary>
        /// The site at which the stock is being held
        /// </summary>
        string WarehouseSite { get; set; }
        
        /// <summary>
        /// The customer's item reference for the stock
        /// </summary>
        string ProductCode { get; set; }

        /// <summary>
        /// The serial number for the stock
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        /// The stock keeping unit for stock
        /// </summary>
        string Sku { get; set; }

        /// <summary>
        /// The stock number for the stock
        /// </summary>
        string StockNumber { get; set; }

        /// <summary>
        /// The stock lot number for the stock
        /// </summary>
        string StockLotNumber { get; set; }

        /// <summary>
        /// The Entry Processing Unit Code that the stock arrived on (if this information for arrival is available)
        /// </summary>
        string Epu { get; set; }

        /// <summary>
        /// The declaration number for the stock arrival declaration (if this information for arrival is available)
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// The date of the stock arrival declaration (if this information for arrival is available)
        /// </summary>
        DateTime? EntryDate { get; set; }

        /// <summary>
        /// The Movement Reference Number from the arrival declaration (if this information for arrival is available and populated)
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The description of goods given for the stock on arrival
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// The invoice number for the stock arrival (if this has been entered)
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        /// The purchase order number for the stock arrival (if this has been entered)
        /// </summary>
        string PurchaseOrder { get; set; }

        /// <summary>
        /// The customs procedure code for the stock record
        /// </summary>
        string CustomsProcedureCode { get; set; }

        /// <summary>
        /// The commodity code for the stock upon arrival
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// The Currency of the stocks value at arrival into the warehouse
        /// </summary>
        string StockCurrency { get; set; }

        /// <summary>
        /// The value of the stock arrival record in the stock record currency (not of the removal)
        /// </summary>
        decimal StockValue { get; set; }

        /// <summary>
        /// The origin country for the arrival stock
        /// </summary>
        string Origin { get; set; }

        /// <summary>
        /// The preference human text given to the stock upon arrival
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        /// The currency of the Sales Value specified for the stock upon removal
        /// </summary>
        string SaleInWarehouseCurrency { get; set; }

        /// <summary>
        /// The value of the stock as specified for removal
        /// </summary>
        decimal? SaleInWarehouseValue { get; set; }
        
        /// <summary>
        /// The destination for the item
        /// </summary>
        string Destination { get; set; }
    }
}
