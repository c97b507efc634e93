/*
 * Models one item line of a stock record and acts as the hub for its child data: documents, AI
 * statements, removals and events. It repeats header facts such as owner, depositor,
 * authorisation, stock number and duty status. It also keeps quantity, value and masses both as
 * entered and as remaining.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IStockRecordItem : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Links to the parent IStockRecord by Guid only; the record reaches its items through
        /// IStockRecord.StockItems.
        /// </summary>
        Guid StockHeaderId { get; set; }

        IList<IStockItemDocument> StockItemDocuments { get; set; }

        IList<IStockItemAiStatement> StockItemAiStatements { get; set; }

        /// <summary>
        /// Each IStockRemoval points back here through its own StockItem property.
        /// </summary>
        IList<IStockRemoval> StockRemovals { get; set; }

        /// <summary>
        /// Each IStockRecordEvent likewise points back through StockItem.
        /// </summary>
        IList<IStockRecordEvent> StockEvents { get; set; }

        IStockParty Owner { get; set; }

        IStockParty Depositor { get; set; }

        /// <summary>
        /// A plain string, whereas IStockRecord holds the authorisation as a lookup object.
        /// </summary>
        string WarehouseAuthorisation { get; set; }

        string StockNumber { get; set; }

        bool DutyPaid { get; set; }

        string WarehouseSiteShortCode { get; set; }

        ICurrencyLookup Currency { get; set; }

        ICountryLookup DispatchCountry { get; set; }

        ICountryLookup OriginCountry { get; set; }

        IPreferenceCodeLookup PreferenceCode { get; set; }

        IValuationMethodLookup ValuationMethodCode { get; set; }

        IValuationAdjustmentCodeLookup ValuationAdjustmentCode { get; set; }

        IVatRateLookup VatRate { get; set; }

        int ItemNumber { get; set; }

        DateTime IntoWarehouseDateTime { get; set; }

        /// <summary>
        /// Nullable, so it stays unset until a finalisation time is recorded.
        /// </summary>
        DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// The entered and remaining quantity and value are non-nullable decimals. The gross and
        /// net masses and their remaining counterparts are nullable.
        /// </summary>
        decimal QuantityIntoWarehouse { get; set; }

        decimal QuantityRemaining { get; set; }

        decimal ValueIntoWarehouse { get; set; }

        decimal ValueRemaining { get; set; }

        string ProductCode { get; set; }

        string Sku { get; set; }

        string SerialNumber { get; set; }

        string GoodsDescription { get; set; }

        string PurchaseOrder { get; set; }

        string InvoiceNumber { get; set; }

        decimal UnitPrice { get; set; }

        string CommodityCode { get; set; }

        string CommodityAdditionalCode { get; set; }

        decimal? ItemGrossMass { get; set; }

        string CustomsProcedureCode { get; set; }

        decimal? ItemNetMass { get; set; }

        string QuotaOrderNumber { get; set; }

        decimal? ItemThirdQuantity { get; set; }

        /// <summary>
        /// Both percentages on this item are decimal?, not double? as with
        /// IStockRecordDeclaration.AllowableDiscountPercentage.
        /// </summary>
        decimal? ValuationAdjustmentPercentage { get; set; }

        string CustomerReference { get; set; }

        decimal? ItemNetMassRemaining { get; set; }

        decimal? ItemGrossMassRemaining { get; set; }

        decimal? AntiDumpingDutyPercent { get; set; }

        /// <summary>
        /// A single associated item, held as an object reference.
        /// </summary>
        IAssociatedStockItem AssociatedStockItem { get; set; }
    }
}
