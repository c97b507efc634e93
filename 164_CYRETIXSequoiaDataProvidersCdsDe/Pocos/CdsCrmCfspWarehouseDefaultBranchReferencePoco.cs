/*
 * Maps rows of [Cds].[CdsCrmCfspWarehouseDefaultBranchReference], each tying a code to a warehouse
 * default ID and an account ID. Its Guid primary key is not auto-increment, so PetaPoco inserts
 * use the ID set on the object and do not read back one generated by the database.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsCrmCfspWarehouseDefaultBranchReference]")]
    [global::PetaPoco.PrimaryKey("CdsCrmCfspWarehouseDefaultBranchReferenceID", autoIncrement = false)]
    public class CdsCrmCfspWarehouseDefaultBranchReferencePoco
    {
        [global::PetaPoco.Column("CdsCrmCfspWarehouseDefaultBranchReferenceID")]
        public Guid CdsCrmCfspWarehouseDefaultBranchReferenceId { get; set; }
        [global::PetaPoco.Column("CdsCrmCfspWarehouseDefaultID")]
        public Guid CdsCrmCfspWarehouseDefaultId { get; set; }
        [global::PetaPoco.Column("AccountID")]
        public Guid AccountId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
    }
}
