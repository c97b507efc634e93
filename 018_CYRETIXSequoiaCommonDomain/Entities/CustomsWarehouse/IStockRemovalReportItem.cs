/*
 * Flattens one stock removal into a report row. It combines removal, warehouse entry, item,
 * declaration, value and tax figures as text, dates and numbers, and keeps the source removal only
 * through StockRemovalId.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;

    public interface IStockRemovalReportItem : ISequoiaEntity, IUniqueIdentifier
    {
        Guid StockRemovalId { get; set; }

        string RemovalReference { get; set; }

        DateTime RemovalDate { get; set; }

        DateTime IntoWarehouseDate { get; set; }

        string IntoWarehouseJobReference { get; set; }

        string Owner { get; set; }

        string CustomerReference { get; set; }

        /// <summary>
        /// An int, whereas IStockRemoval.Quantity is a decimal, so filling it takes an explicit
        /// conversion.
        /// </summary>
        int RemovalQuantity { get; set; }

        string Depositor { get; set; }

        string WarehouseAuthorisation { get; set; }

        string WarehouseSite { get; set; }

        string ProductCode { get; set; }

        string SerialNumber { get; set; }

        string Sku { get; set; }

        string StockNumber { get; set; }

        string StockLotNumber { get; set; }

        string Epu { get; set; }

        string EntryNumber { get; set; }

        DateTime? EntryDate { get; set; }

        string DeclarationStatus { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPart { get; set; }

        string MovementReferenceNumber { get; set; }

        string Description { get; set; }

        string InvoiceNumber { get; set; }

        string PurchaseOrder { get; set; }

        string CustomsProcedureCode { get; set; }

        string CommodityCode { get; set; }

        string Currency { get; set; }

        /// <summary>
        /// Value is required, while VAT rate, duty, VAT and the totals below are nullable decimals.
        /// </summary>
        decimal Value { get; set; }

        string Origin { get; set; }

        string Preference { get; set; }

        decimal? VatRate { get; set; }

        decimal? Duty { get; set; }

        decimal? Vat { get; set; }

        string DestinationCountry { get; set; }

        decimal? TotalCustomsValue { get; set; }

        /// <summary>
        /// The two value and currency pairs, for sale in warehouse and for stock, each hold a
        /// nullable amount next to a currency string.
        /// </summary>
        decimal? SaleInWarehouseValue { get; set; }

        string SaleInWarehouseCurrency { get; set; }

        decimal? StockValue { get; set; }

        string StockCurrency { get; set; }

        /// <summary>
        /// A single figure in GBP, with no currency field of its own.
        /// </summary>
        decimal? DeclaredValueInGbp { get; set; }
    }
}
