/*
 * Declares one flat audit report row. It combines a stock lot's entry into the warehouse, what
 * remains of it, and one removal with its declaration, valuation, duty, VAT and deferment details.
 * Quantity, value and mass figures come in pairs of into-warehouse and remaining amounts. The
 * removal quantity, value and masses follow separately.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IAuditReportRow : ISequoiaEntity
    {
        string StockHeaderNumber { get; set; }
        string StockLotNumber { get; set; }
        string ProductCode { get; set; }
        string Sku { get; set; }
        string SerialNumber { get; set; }
        string GoodsDescription { get; set; }
        string PurchaseOrder { get; set; }
        string InvoiceNumber { get; set; }
        /// <summary>
        /// A non-nullable entry time, in contrast to the nullable RemovalDate further down.
        /// </summary>
        DateTime IntoWarehouseDateTime { get; set; }
        string Owner { get; set; }
        string WarehouseSite { get; set; }
        /// <summary>
        /// Each into-warehouse figure is followed by its remaining counterpart; both are nullable,
        /// so a missing value is null rather than zero.
        /// </summary>
        decimal? QuantityIntoWarehouse { get; set; }
        decimal? QuantityRemaining { get; set; }
        decimal? ValueIntoWarehouse { get; set; }
        decimal? ValueRemaining { get; set; }
        decimal? ItemNetMass { get; set; }
        decimal? ItemNetMassRemaining { get; set; }
        decimal? ItemGrossMass { get; set; }
        decimal? ItemGrossMassRemaining { get; set; }
        string Currency { get; set; }
        /// <summary>
        /// UnitPrice, RemovalQuantity and Value are non-nullable decimals and read as 0 when not
        /// set, unlike the nullable figures around them.
        /// </summary>
        decimal UnitPrice { get; set; }
        string DispatchCountryCode { get; set; }
        string CommodityCode { get; set; }
        string CommodityAdditionalCode { get; set; }
        string OriginCountryCode { get; set; }
        string PreferenceCode { get; set; }
        string QuotaOrderNumber { get; set; }
        string ValuationMethod { get; set; }
        decimal? ItemThirdQuantity { get; set; }
        string ValuationAdjustmentCode { get; set; }
        decimal? ValuationAdjustmentPercentage { get; set; }
        string VatRateCode { get; set; }
        string CustomerReference { get; set; }
        string DutyStatus { get; set; }
        DateTime? RemovalDate { get; set; }
        string StockRemovalReference { get; set; }
        decimal RemovalQuantity { get; set; }
        decimal Value { get; set; }
        decimal? NetMass { get; set; }
        decimal? GrossMass { get; set; }
        string RemovalCpcCode { get; set; }
        string RemovalCustomer { get; set; }
        string StockRemovalDestinationCode { get; set; }
        string EntryDetails { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPartNumber { get; set; }
        /// <summary>
        /// A double while the monetary fields are decimal, so any calculation combining them needs
        /// an explicit cast.
        /// </summary>
        double? InvoiceExchangeRate { get; set; }
        decimal? CustomsValue { get; set; }
        decimal? LicenseValue { get; set; }
        decimal? ValueForVat { get; set; }
        decimal? Duty { get; set; }
        /// <summary>
        /// DutyRate and VatRate are nullable decimals; this interface does not fix whether they
        /// hold fractions or percentages.
        /// </summary>
        decimal? DutyRate { get; set; }
        decimal? Vat { get; set; }
        decimal? VatRate { get; set; }
        decimal? OtherRevenue { get; set; }
        int? DeclarationItemNumber { get; set; }
        string TraderReference { get; set; }
        string FirstDefermentNumber { get; set; }
        string SecondDefermentNumber { get; set; }
        string Warehouse { get; set; }
    }
}
