/*
 * Maps rows of [Cds].[CdsDeclarationItem]. Each item has its own Guid key, the DeclarationID of
 * its declaration, an item number, and its data as one string.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclarationItem]")]
    [global::PetaPoco.PrimaryKey("DeclarationItemID", autoIncrement = false)]
    public class CdsDeclarationItemPoco
    {
        [global::PetaPoco.Column("DeclarationItemID")]
        public Guid DeclarationItemId { get; set; }
        [global::PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        [global::PetaPoco.Column("ItemData")]
        public string ItemData { get; set; }
        [global::PetaPoco.Column("ItemNumber")]
        public int ItemNumber { get; set; }
    }
}
