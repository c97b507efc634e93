/*
 * Maps the CustomsWarehouse StockHeader table, the record that stock items and stock declarations
 * point to through their StockHeaderID column.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using CYRETIX.Sequoia.Common.Query;
    using global::PetaPoco;
    using System;
    using Group = CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    [TableName("[CustomsWarehouse].[StockHeader]")]
    [PrimaryKey("StockHeaderID", autoIncrement = false)]
    public class StockHeaderPoco
    {
        /// <summary>
        /// These constants repeat the TableName and PrimaryKey attribute values for code that
        /// refers to the table by name; change them together with the attributes or the two will
        /// disagree.
        /// </summary>
        public const string TableName = "[CustomsWarehouse].[StockHeader]";
        public const string PrimaryKeyColumnName = "StockHeaderID";

        /// <summary>
        /// autoIncrement is false, so the caller supplies this Guid before inserting.
        /// </summary>
        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }

        [Column("DepositorID")]
        public Guid DepositorId { get; set; }

        [Column("OwnerID")]
        public Guid OwnerId { get; set; }

        [Column("WarehouseAuthorisationID")]
        public Guid WarehouseAuthorisationId { get; set; }

        [Column("WarehouseSiteID")]
        public Guid WarehouseSiteId { get; set; }

        public DateTime IntoWarehouseDateTime { get; set; }

        public string StockNumber { get; set; }

        public bool DutyPaid { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        public string CustomerReference { get; set; }

        public bool StockDetailsComplete { get; set; }

        /// <summary>
        /// CreatedBy and CreatedOn are required, while ModifiedBy and ModifiedOn are nullable so a
        /// row that was never changed can leave them empty.
        /// </summary>
        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
