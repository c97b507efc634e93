/*
 * Maps records of the Cds.CdsDeclarationItem table for PetaPoco in two shapes: a full record with
 * its item data, and a narrower class with only the item number and owning declaration ID. Both
 * name DeclarationItemID as a key that is not auto-increment, so an insert must carry a Guid the
 * caller has set.
 */
using System;
using System.Linq.Expressions;
using CYRETIX.Common;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco
{
    [TableName("[Cds].[CdsDeclarationItem]")]
    [PrimaryKey("DeclarationItemID", autoIncrement = false)]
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

    /// <summary>
    /// Same table and key as the class above, but it has only two columns, so a record read through
    /// it fills only the item number and declaration ID, and the key property is not on it.
    /// </summary>
    [TableName("[Cds].[CdsDeclarationItem]")]
    [PrimaryKey("DeclarationItemID", autoIncrement = false)]
    public class CdsDeclarationItemTransitionalDataPoco
    {
        [global::PetaPoco.Column("ItemNumber")]
        public int ItemNumber { get; set; }

        [global::PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
    }
}
