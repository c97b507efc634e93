/*
 * Maps rows of [Dormelio].[ErtsInventoryReceipt] through PetaPoco, each row linking a receipt, an
 * inventory record and a warehouse location by their Guid keys. The key is not auto-increment, so
 * ErtsInventoryReceiptId must be set before insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco.Domain
{
    [TableName("[Dormelio].[ErtsInventoryReceipt]")]
    [PrimaryKey("ErtsInventoryReceiptID", autoIncrement = false)]
    public class ErtsInventoryReceiptPoco
    {
        [Column(Name = "ErtsInventoryReceiptID")]
        public Guid ErtsInventoryReceiptId { get; set; }
        [Column(Name = "ErtsReceiptID")]
        public Guid ErtsReceiptId { get; set; }
        [Column(Name = "ErtsInventoryID")]
        public Guid ErtsInventoryId { get; set; }
        [Column(Name = "ErtsWarehouseLocationID")]
        public Guid ErtsWarehouseLocationId { get; set; }
        [Column(Name = "PiecesReceived")]
        public Nullable<int> PiecesReceived { get; set; }
        [Column(Name = "WarehouseLocationReference")]
        public string WarehouseLocationReference { get; set; }
        [Column(Name = "IsDeleted")]
        public bool IsDeleted { get; set; }
        [Column(Name = "ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [Column(Name = "ModifiedBy")]
        public Guid ModifiedBy { get; set; }
        [Column(Name = "RowVersion")]
        public int RowVersion { get; set; }
    }
}
