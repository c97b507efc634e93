/*
 * Holds one flat row of a warehouse audit report, combining a stock lot as it came into the
 * warehouse with the details of one removal and its declaration, valuation and revenue figures.
 * The class only stores values and has no logic, validation or defaults beyond the language's own.
 * Every figure is whatever the code that fills the row supplies.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class AuditReportRow : IAuditReportRow
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string StockHeaderNumber { get; set; }
        public string StockLotNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null. RemovalDate
        /// below, by contrast, is nullable and can be left empty.
        /// </summary>
        public DateTime IntoWarehouseDateTime { get; set; }
        public string Owner { get; set; }
        public string WarehouseSite { get; set; }
        /// <summary>
        /// The into-warehouse and remaining quantity, value and mass figures are nullable, so null
        /// (not known) stays distinct from zero (nothing left).
        /// </summary>
        public decimal? QuantityIntoWarehouse { get; set; }
        public decimal? QuantityRemaining { get; set; }
        public decimal? ValueIntoWarehouse { get; set; }
        public decimal? ValueRemaining { get; set; }
        public decimal? ItemNetMass { get; set; }
        public decimal? ItemNetMassRemaining { get; set; }
        public decimal? ItemGrossMass { get; set; }
        public decimal? ItemGrossMassRemaining { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// UnitPrice, RemovalQuantity and Value are plain decimals, so an unset one reads as 0 and
        /// cannot be told apart from a real zero.
        /// </summary>
        public decimal UnitPrice { get; set; }
        public string DispatchCountryCode { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public string OriginCountryCode { get; set; }
        public string PreferenceCode { get; set; }
        public string QuotaOrderNumber { get; set; }
        public string ValuationMethod { get; set; }
        public decimal? ItemThirdQuantity { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        public decimal? ValuationAdjustmentPercentage { get; set; }
        public string VatRateCode { get; set; }
        public string CustomerReference { get; set; }
        public string DutyStatus { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string StockRemovalReference { get; set; }
        public decimal RemovalQuantity { get; set; }
        public decimal Value { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public string RemovalCpcCode { get; set; }
        public string RemovalCustomer { get; set; }
        public string StockRemovalDestinationCode { get; set; }
        public string EntryDetails { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        /// <summary>
        /// This is the only double on the row while the money figures are decimal, so arithmetic
        /// mixing them needs an explicit conversion.
        /// </summary>
        public double? InvoiceExchangeRate { get; set; }
        public decimal? CustomsValue { get; set; }
        public decimal? LicenseValue { get; set; }
        public decimal? ValueForVat { get; set; }
        public decimal? Duty { get; set; }
        public decimal? DutyRate { get; set; }
        public decimal? Vat { get; set; }
        public decimal? VatRate { get; set; }
        public decimal? OtherRevenue { get; set; }
        public int? DeclarationItemNumber { get; set; }
        public string TraderReference { get; set; }
        public string FirstDefermentNumber { get; set; }
        public string SecondDefermentNumber { get; set; }
        public string Warehouse { get; set; }
    }
}
