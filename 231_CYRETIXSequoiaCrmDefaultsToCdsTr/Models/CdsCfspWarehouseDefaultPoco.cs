/*
 * Maps a row of [Cds].[CdsCrmCfspWarehouseDefault] through PetaPoco, holding the warehouse and
 * badge defaults kept for one account.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Cds].[CdsCrmCfspWarehouseDefault]")]
    [PrimaryKey("CrmCfspWarehouseDefaultID", autoIncrement = false)]
    public class CdsCfspWarehouseDefaultPoco
    {
        [Column("CrmCfspWarehouseDefaultID")]
        public Guid CrmCfspWarehouseDefaultId { get; set; }

        [Column("AccountID")]
        public Guid AccountId { get; set; }

        /// <summary>
        /// The four link IDs are nullable, so any of them can stay unset and read back as null.
        /// </summary>
        [Column("SupplementaryBadgeID")]
        public Guid? SupplementaryBadgeId { get; set; }

        [Column("WarehouseIdentityID")]
        public Guid? WarehouseIdentityId { get; set; }

        [Column("WarehouseSiteID")]
        public Guid? WarehouseSiteId { get; set; }

        [Column("RemovalCustomerID")]
        public Guid? RemovalCustomerId { get; set; }

        [Column("IsCfspTrader")]
        public bool IsCfspTrader { get; set; }

        [Column("RequiresSupplementaryDeclarations")]
        public bool RequiresSupplementaryDeclarations { get; set; }

    }
}
