/*
 * Maps one row of the Declaration.PreviousDocument table, which records a reference for an item
 * along with type and class ids. The Guid key is set by the caller, since autoIncrement is false.
 * Unlike most mappings in this folder, it has no RowVersion column.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[PreviousDocument]")]
    [PrimaryKey("PreviousDocumentId", autoIncrement = false)]
    public class PreviousDocumentPoco
    {
        [Column("PreviousDocumentID")]
        public Guid PreviousDocumentId { get; set; }
        [Column("ItemID")]
        public Guid ItemId { get; set; }
        [Column("TypeID")]
        public Guid TypeId { get; set; }
        [Column("ClassID")]
        public Guid ClassId { get; set; }
        [Column("Reference")]
        public string Reference { get; set; }
    }
}
