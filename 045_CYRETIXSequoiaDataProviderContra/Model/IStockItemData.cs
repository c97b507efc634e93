/*
 * Describes one item within a stock header, linked by StockHeaderId. Each item has its own Owner
 * party, child lists of documents, statements and removals, and an AssociatedStockItem. Quantity,
 * value, gross mass and net mass each appear twice, as an into-warehouse figure and a remaining
 * figure. The contract stores both figures and enforces no relation between them.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IStockItemData
    {
        Guid StockItemId { get; set; }

        /// <summary>
        /// A string held alongside the StockHeaderId key; nothing here ties the two together.
        /// </summary>
        string StockHeaderReference { get; set; }

        bool DutyPaid { get; set; }

        /// <summary>
        ///     A set of item specific documents.
        /// </summary>
        IList<IStockItemDocumentData> StockItemDocuments { get; set; }

        IList<IStockItemAiStatementData> StockItemAiStatements { get; set; }

        IList<IStockRemovalData> StockRemovals { get; set; }

        Guid StockHeaderId { get; set; }

        /// <summary>
        /// The item carries its own Owner even though IStockHeaderData also has one, so the two can
        /// differ.
        /// </summary>
        IStockPartyData Owner { get; set; }

        /// <summary>
        /// Nullable here, whereas IStockHeaderData.WarehouseSiteId is a plain Guid.
        /// </summary>
        Nullable<Guid> WarehouseSiteId { get; set; }

        Guid CurrencyId { get; set; }

        Nullable<Guid> DispatchCountryId { get; set; }

        Nullable<Guid> OriginCountryId { get; set; }

        Nullable<Guid> PreferenceCodeId { get; set; }

        Nullable<Guid> ValuationMethodCodeId { get; set; }

        Nullable<Guid> ValuationAdjustmentCodeId { get; set; }

        Nullable<Guid> VatRateId { get; set; }

        int ItemNumber { get; set; }

        DateTime IntoWarehouseDateTime { get; set; }

        Nullable<DateTime> TimeFinalised { get; set; }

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

        /// <summary>
        /// Masses are nullable while quantity and value are not, so code reading a remaining mass
        /// has to handle a missing value.
        /// </summary>
        Nullable<decimal> ItemGrossMass { get; set; }

        Nullable<decimal> ItemGrossMassRemaining { get; set; }

        string CustomsProcedureCode { get; set; }

        Nullable<decimal> ItemNetMass { get; set; }

        Nullable<decimal> ItemNetMassRemaining { get; set; }

        string QuotaOrderNumber { get; set; }

        Nullable<decimal> ItemThirdQuantity { get; set; }

        Nullable<decimal> ValuationAdjustmentPercentage { get; set; }

        Nullable<decimal> AntiDumpingDutyPercent { get; set; }

        string CustomerReference { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Nullable<Guid> ModifiedBy { get; set; }

        Nullable<DateTime> ModifiedOn { get; set; }

        IAssociatedStockItemData AssociatedStockItem { get; set; }
    }
}
