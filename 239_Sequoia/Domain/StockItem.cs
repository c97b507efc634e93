/*
 * Maps the CustomsWarehouse StockItem table in two shapes: EditableStockItemPoco holds the
 * writable columns of a stock line under a header, and ReadOnlyStockItemPoco extends it with
 * ItemNumber for reads. Every property has an explicit Column attribute, so property names can
 * change without moving columns. Quantities, values and masses are kept as into-warehouse and
 * remaining figures in separate columns.
 */
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using CYRETIX.Sequoia.Common.Query;
    using global::PetaPoco;
    using System;
    using Group = CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    [TableName("[CustomsWarehouse].[StockItem]")]
    [PrimaryKey("StockItemID", autoIncrement = false)]
    public class EditableStockItemPoco
    {
        /// <summary>
        /// These constants repeat the TableName and PrimaryKey attribute values; keep both in step
        /// when either changes.
        /// </summary>
        public const string TableName = "[CustomsWarehouse].[StockItem]";
        public const string PrimaryKeyColumnName = "StockItemID";

        /// <summary>
        /// Not auto-incremented, so the caller assigns StockItemId before insert.
        /// </summary>
        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        /// <summary>
        /// Required link to the parent stock header; OwnerId and CurrencyId are likewise
        /// non-nullable, while the other references below may be null.
        /// </summary>
        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }

        [Column("OwnerID")]
        public Guid OwnerId { get; set; }

        [Column("WarehouseSiteID")]
        public Guid? WarehouseSiteId { get; set; }

        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        [Column("DispatchCountryID")]
        public Guid? DispatchCountryId { get; set; }

        [Column("OriginCountryID")]
        public Guid? OriginCountryId { get; set; }

        [Column("PreferenceCodeID")]
        public Guid? PreferenceCodeId { get; set; }

        [Column("ValuationMethodCodeID")]
        public Guid? ValuationMethodCodeId { get; set; }

        [Column("ValuationAdjustmentCodeID")]
        public Guid? ValuationAdjustmentCodeId { get; set; }

        [Column("VatRateID")]
        public Guid? VatRateId { get; set; }

        [Column("IntoWarehouseDateTime")]
        public DateTime IntoWarehouseDateTime { get; set; }

        [Column("TimeFinalised")]
        public DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// Each into-warehouse figure has a remaining counterpart stored in its own column; nothing
        /// in this class ties the pair together, so a draw-down changes the remaining column on its
        /// own.
        /// </summary>
        [Column("QuantityIntoWarehouse")]
        public decimal QuantityIntoWarehouse { get; set; }

        [Column("QuantityRemaining")]
        public decimal QuantityRemaining { get; set; }

        [Column("ValueIntoWarehouse")]
        public decimal ValueIntoWarehouse { get; set; }

        [Column("ValueRemaining")]
        public decimal ValueRemaining { get; set; }

        [Column("ProductCode")]
        public string ProductCode { get; set; }

        [Column("Sku")]
        public string Sku { get; set; }

        [Column("SerialNumber")]
        public string SerialNumber { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("PurchaseOrder")]
        public string PurchaseOrder { get; set; }

        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        [Column("UnitPrice")]
        public decimal UnitPrice { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("CommodityAdditionalCode")]
        public string CommodityAdditionalCode { get; set; }

        [Column("ItemGrossMass")]
        public decimal? ItemGrossMass { get; set; }

        [Column("ItemGrossMassRemaining")]
        public decimal? ItemGrossMassRemaining { get; set; }

        [Column("CustomsProcedureCode")]
        public string CustomsProcedureCode { get; set; }

        [Column("ItemNetMass")]
        public decimal? ItemNetMass { get; set; }

        [Column("ItemNetMassRemaining")]
        public decimal? ItemNetMassRemaining { get; set; }

        [Column("QuotaOrderNumber")]
        public string QuotaOrderNumber { get; set; }

        [Column("ItemThirdQuantity")]
        public decimal? ItemThirdQuantity { get; set; }

        [Column("ValuationAdjustmentPercentage")]
        public decimal? ValuationAdjustmentPercentage { get; set; }

        [Column("AntiDumpingDutyPercent")]
        public decimal? AntiDumpingDutyPercent { get; set; }

        [Column("CustomerReference")]
        public string CustomerReference { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// RowVersion carries no VersionColumn attribute, so PetaPoco treats it like any other
        /// column on insert and update.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }

    /// <summary>
    /// Adds ItemNumber on top of the editable columns; because ItemNumber is declared only here,
    /// saving an EditableStockItemPoco never writes it.
    /// </summary>
    public class ReadOnlyStockItemPoco : EditableStockItemPoco
    {
        [Column("ItemNumber")]
        public int ItemNumber { get; set; }
    }
}
