/*
 * Maps one row of the Cds.CdsCrmCfspWarehouseDefault table to a PetaPoco object. The row holds
 * per-account warehouse defaults and the CFSP and supplementary-declaration flags. Each property
 * is bound to its column by the Column attribute, so a property can be renamed without changing
 * the SQL mapping.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsCrmCfspWarehouseDefault]")]
    [global::PetaPoco.PrimaryKey("CrmCfspWarehouseDefaultID", AutoIncrement = false)]
    public class CdsCrmCfspWarehouseDefaultPoco
    {
        [global::PetaPoco.Column("CrmCfspWarehouseDefaultID")]
        public Guid CrmCfspWarehouseDefaultId { get; set; }
        [global::PetaPoco.Column("AccountID")]
        public Guid AccountId { get; set; }
        [global::PetaPoco.Column("SupplementaryBadgeID")]
        public Guid? SupplementaryBadgeId { get; set; }
        [global::PetaPoco.Column("WarehouseIdentityID")]
        public Guid? WarehouseIdentityId { get; set; }
        [global::PetaPoco.Column("WarehouseSiteID")]
        public Guid? WarehouseSiteId { get; set; }
        [global::PetaPoco.Column("RemovalCustomerID")]
        public Guid? RemovalCustomerId { get; set; }
        [global::PetaPoco.Column("IsCfspTrader")]
        public bool IsCfspTrader { get; set; }
        [global::PetaPoco.Column("RequiresSupplementaryDeclarations")]
        public bool RequiresSupplementaryDeclarations { get; set; }
        [global::PetaPoco.Column("RequiresFinalSupplementaryDeclarations")]
        public bool RequiresFinalSupplementaryDeclarations { get; set; }
        [global::PetaPoco.Column("CfspAuthorisationNumber")]
        public string CfspAuthorisationNumber { get; set; }
        [global::PetaPoco.Column("WarehouseIdentity")]
        public string WarehouseIdentity { get; set; }
        [global::PetaPoco.Column("WarehouseSite")]
        public string WarehouseSite { get; set; }
    }
}
