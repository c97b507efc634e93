/*
 * Describes one stock item of a stock header for the IStockItemData contract, as properties with
 * no behaviour. StockHeaderId links the item to its header, whose StockItems list holds it. The
 * item carries its documents, statements and removals as lists, and a text-valued companion in
 * AssociatedStockItem. Code values are held as Guid ids, and the lists and object references start
 * out null.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockItemData : IStockItemData
    {
        #region Properties

        public Guid StockItemId { get; set; }

        public string StockHeaderReference { get; set; }

        public bool DutyPaid { get; set; }

        public Guid StockHeaderId { get; set; }

        public IList<IStockItemDocumentData> StockItemDocuments { get; set; }

        public IList<IStockItemAiStatementData> StockItemAiStatements { get; set; }

        public IList<IStockRemovalData> StockRemovals { get; set; }

        public IStockPartyData Owner { get; set; }

        public Guid? WarehouseSiteId { get; set; }

        /// <summary>
        /// Unlike the other code ids, CurrencyId is not nullable, so an unset currency shows as
        /// Guid.Empty rather than null.
        /// </summary>
        public Guid CurrencyId { get; set; }

        public Guid? DispatchCountryId { get; set; }

        public Guid? OriginCountryId { get; set; }

        public Guid? PreferenceCodeId { get; set; }

        public Guid? ValuationMethodCodeId { get; set; }

        public Guid? ValuationAdjustmentCodeId { get; set; }

        public Guid? VatRateId { get; set; }

        public int ItemNumber { get; set; }

        public DateTime IntoWarehouseDateTime { get; set; }

        public DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// The into-warehouse and remaining quantities and values are separate plain decimals.
        /// Nothing here derives one from another or keeps the remaining amount within the starting
        /// amount, so any such rule rests with the code that sets them.
        /// </summary>
        public decimal QuantityIntoWarehouse { get; set; }

        public decimal QuantityRemaining { get; set; }

        public decimal ValueIntoWarehouse { get; set; }

        public decimal ValueRemaining { get; set; }

        public string ProductCode { get; set; }

        public string Sku { get; set; }

        public string SerialNumber { get; set; }

        public string GoodsDescription { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        public decimal UnitPrice { get; set; }

        public string CommodityCode { get; set; }

        public string CommodityAdditionalCode { get; set; }

        /// <summary>
        /// Masses are nullable, so an item may carry no mass at all, while the quantity, value and
        /// unit price fields default to 0.
        /// </summary>
        public decimal? ItemGrossMass { get; set; }

        public decimal? ItemGrossMassRemaining { get; set; }

        public string CustomsProcedureCode { get; set; }

        public decimal? ItemNetMass { get; set; }

        public decimal? ItemNetMassRemaining { get; set; }

        public string QuotaOrderNumber { get; set; }

        public decimal? ItemThirdQuantity { get; set; }

        public decimal? ValuationAdjustmentPercentage { get; set; }

        public decimal? AntiDumpingDutyPercent { get; set; }

        public string CustomerReference { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public IAssociatedStockItemData AssociatedStockItem { get; set; }

        #endregion
    }
}
