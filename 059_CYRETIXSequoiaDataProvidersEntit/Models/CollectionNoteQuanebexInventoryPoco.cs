/*
 * PetaPoco row for [System].[QuanebexInventoryCollectionNote] that joins a Quanebex inventory id
 * to a collection note id under its own key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// Keys are Guids supplied by the caller, and PetaPoco does not read back a generated value on
    /// insert.
    /// </summary>
    [TableName("[System].[QuanebexInventoryCollectionNote]")]
    [PrimaryKey("QuanebexInventoryCollectionNoteId", autoIncrement = false)]
    public class CollectionNoteQuanebexInventoryPoco
    {
        [Column("QuanebexInventoryCollectionNoteID")]
        public Guid QuanebexInventoryCollectionNoteId { get; set; }

        [Column("QuanebexInventoryID")]
        public Guid QuanebexInventoryId { get; set; }

        [Column("CollectionNoteID")]
        public Guid CollectionNoteId { get; set; }
    }
}
