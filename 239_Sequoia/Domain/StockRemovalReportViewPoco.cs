/*
 * Maps one row of the StockRemovalReportView view, which flattens a removal for reporting.
 * Parties, warehouse, product, entry, declarations, goods, trade codes and values are all resolved
 * to names and codes. Unlike StockRemovalPoco, it carries text such as OwnerName and Destination
 * instead of foreign keys. Only the declaration references stay as IDs.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    [TableName("[CustomsWarehouse].[StockRemovalReportView]")]
    [PrimaryKey("StockRemovalID", autoIncrement = false)]
    public class StockRemovalReportViewPoco
    {
        [Column("StockRemovalID")]
        public Guid StockRemovalId { get; set; }

        [Column("StockRemovalReference")]
        public string StockRemovalReference { get; set; }

        [Column("RemovalDate")]
        public DateTime RemovalDate { get; set; }

        /// <summary>
        /// IntoWarehouseDateTime is non-nullable, as is RemovalDate, so both are always read as
        /// values.
        /// </summary>
        [Column("IntoWarehouseDateTime")]
        public DateTime IntoWarehouseDateTime { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// Owner and depositor each come as a name and short code pair, where ListStockRemovalsPoco
        /// has a single string.
        /// </summary>
        [Column("OwnerName")]
        public string OwnerName { get; set; }

        [Column("OwnerShortCode")]
        public string OwnerShortCode { get; set; }

        [Column("CustomerRemovalReference")]
        public string CustomerRemovalReference { get; set; }

        [Column("RemovalQuantity")]
        public decimal RemovalQuantity { get; set; }

        [Column("DepositorName")]
        public string DepositorName { get; set; }

        [Column("DepositorShortCode")]
        public string DepositorShortCode { get; set; }

        [Column("WarehouseAuthorisation")]
        public string WarehouseAuthorisation { get; set; }

        [Column("WarehouseSite")]
        public string WarehouseSite { get; set; }

        [Column("ProductCode")]
        public string ProductCode { get; set; }

        [Column("SerialNumber")]
        public string SerialNumber { get; set; }

        [Column("Sku")]
        public string Sku { get; set; }

        [Column("StockLotNumber")]
        public string StockLotNumber { get; set; }

        [Column("StockNumber")]
        public string StockNumber { get; set; }

        [Column("Epu")]
        public string Epu { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("EntryDate")]
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// Both declaration routes appear here as nullable Guids: the out-of-warehouse declaration
        /// with its item, and the Cds declaration with its item.
        /// </summary>
        [Column("OutOfWarehouseDeclarationID")]
        public Guid? OutOfWarehouseDeclarationId { get; set; }

        [Column("DeclarationItemID")]
        public Guid? DeclarationItemId { get; set; }

        [Column("OutOfWarehouseCdsDeclarationID")]
        public Guid? OutOfWarehouseCdsDeclarationId { get; set; }

        [Column("CdsDeclarationItemID")]
        public Guid? CdsDeclarationItemId { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        [Column("PurchaseOrder")]
        public string PurchaseOrder { get; set; }

        [Column("RemovalCpcCode")]
        public string RemovalCpcCode { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        /// <summary>
        /// StockValue is non-nullable and is given in StockCurrency. It is separate from the
        /// sale-in-warehouse pair below.
        /// </summary>
        [Column("StockCurrency")]
        public string StockCurrency { get; set; }

        [Column("StockValue")]
        public decimal StockValue { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }

        [Column("Preference")]
        public string Preference { get; set; }

        /// <summary>
        /// SaleInWarehouseValue is nullable, and SaleInWarehouseCurrency is text naming its
        /// currency.
        /// </summary>
        [Column("SaleInWarehouseValue")]
        public decimal? SaleInWarehouseValue { get; set; }

        [Column("SaleInWarehouseCurrency")]
        public string SaleInWarehouseCurrency { get; set; }
    }
}
