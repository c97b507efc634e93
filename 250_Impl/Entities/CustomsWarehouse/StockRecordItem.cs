namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// Represents the detail Stock Record Item
    /// </summary>
    public class StockRecordItem : IStockRecordItem
    {
        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the id of the stock header.
        /// </summary>
        public Guid StockHeaderId { get; set; }

        /// <summary>
        /// Gets and sets the stock item documents.
        /// </summary>
        public IList<IStockItemDocument> StockItemDocuments { get; set; }

        /// <summary>
        /// Gets and sets the stock item AI statements.
        /// </summary>
        public IList<IStockItemAiStatement> StockItemAiStatements { get; set; }

        /// <summary>
        /// Gets and sets the removals.
        /// </summary>
        public IList<IStockRemoval> StockRemovals { get; set; }

        /// <summary>
        /// Gets and sets the stock record events.
        /// </summary>
        public IList<IStockRecordEvent> StockEvents { get; set; }

        /// <summary>
        /// Gets or sets the owner.
        /// </summary>
        public IStockParty Owner { get; set; }

        /// <summary>
        /// Gets or sets the depositor.
        /// </summary>
        public IStockParty Depositor { get; set; }

        /// <summary>
        /// Gets or sets the WarehouseAuthorisation.
        /// </summary>
        public string WarehouseAuthorisation { get; set; }

        /// <summary>
        /// Gets or sets the StockNumber.
        /// </summary>
        public string StockNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether duty paid.
        /// </summary>
        public bool DutyPaid { get; set; }

        /// <summary>
        /// Gets or sets the WarehouseSiteShortCode.
        /// </summary>
        public string WarehouseSiteShortCode { get; set; }

        /// <summary>
        /// Gets or sets the Currency.
        /// </summary>
        public ICurrencyLookup Currency { get; set; }

        /// <summary>
        /// Gets or sets the DispatchCountry.
        /// </summary>
        public ICountryLookup DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the OriginCountry.
        /// </summary>
        public ICountryLookup OriginCountry { get; set; }

        /// <summary>
        /// Gets or sets the PreferenceCode.
        /// </summary>
        public IPreferenceCodeLookup PreferenceCode { get; set; }

        /// <summary>
        /// Gets or sets the ValuationMethodCode.
        /// </summary>
        public IValuationMethodLookup ValuationMethodCode { get; set; }

        /// <summary>
        /// Gets or sets the ValuationAdjustmentCode.
        /// </summary>
        public IValuationAdjustmentCodeLookup ValuationAdjustmentCode { get; set; }

        /// <summary>
        /// Gets or sets the VatRate.
        /// </summary>
        public IVatRateLookup VatRate { get; set; }

        /// <summary>
        /// Gets or sets the ItemNumber.
        /// </summary>
        public int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the IntoWarehouseDateTime.
        /// </summary>
        public DateTime IntoWarehouseDateTime { get; set; }

        /// <summary>
        /// Gets or sets the TimeFinalised.
        /// </summary>
        public DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// Gets or sets the QuantityIntoWarehouse.
        /// </summary>
        public decimal QuantityIntoWarehouse { get; set; }

        /// <summary>
        /// Gets or sets the QuantityRemaining.
        /// </summary>
        public decimal QuantityRemaining { get; set; }

        /// <summary>
        /// Gets or sets the ValueIntoWarehouse
        /// </summary>
        public decimal ValueIntoWarehouse { get; set; }

        /// <summary>
        /// Gets or sets the valueremaining.
        /// </summary>
        public decimal ValueRemaining { get; set; }

        /// <summary>
        /// Gets or sets the productcode.
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the Sku.
        /// </summary>
        public string Sku { get; set; }

        /// <summary>
        /// Gets or sets the SerialNumber.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the GoodsDescription.
        /// </summary>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the PurchaseOrder.
        /// </summary>
        public string PurchaseOrder { get; set; }

        /// <summary>
        /// Gets or sets the InvoiceNumber.
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the UnitPrice.
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// Gets or sets the CommodityCode.
        /// </summary>
        public string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the CommodityAdditionalCode.
        /// </summary>
        public string CommodityAdditionalCode { get; set; }

        /// <summary>
        /// Gets or sets the ItemGrossMass.
        /// </summary>
        public decimal? ItemGrossMass { get; set; }

        /// <summary>
        /// Gets or sets the CustomsProcedurCode.
        /// </summary>
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        /// Gets or sets the ItemNetMass.
        /// </summary>
        public decimal? ItemNetMass { get; set; }

        /// <summary>
        /// Gets or sets the QuotaOrderNumber.
        /// </summary>
        public string QuotaOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the ItemThirdQuantity.
        /// </summary>
        public decimal? ItemThirdQuantity { get; set; }

        /// <summary>
        /// Gets or sets the ValuationAdjustmentPercentage.
        /// </summary>
        public decimal? ValuationAdjustmentPercentage { get; set; }

        /// <summary>
        /// Gets or sets the CustomerReference.
        /// </summary>
        public string CustomerReference { get; set; }

        /// <summary>
        /// Gets or sets the ItemNetMassRemaining.
        /// </summary>
        public decimal? ItemNetMassRemaining { get; set; }

        /// <summary>
        /// Gets or sets the ItemGrossMassRemaining.
        /// </summary>
        public decimal? ItemGrossMassRemaining { get; set; }

        /// <summary>
        /// Gets or sets the AntiDumpingDutyPercent.
        /// </summary>
        public decimal? AntiDumpingDutyPercent { get; set; }

        /// <summary>
        /// Gets or sets the AssociatedStockItem.
        /// </summary>
        public IAssociatedStockItem AssociatedStockItem { get; set; }
    }
}
