/*
 * Reads rows of [Transportation].[CollectionNotesView], one per collection note. The parent is
 * given by a nullable Guid and a type string rather than a typed reference, so callers match both
 * to find the owning entity.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[CollectionNotesView]")]
    [PrimaryKey("CollectionNoteID", autoIncrement = false)]
    public class CollectionNotesViewPoco
    {
        [Column("CollectionNoteID")]
        public Guid CollectionNoteId { get; set; }

        [Column("ParentEntityId")]
        public Guid? ParentEntityId { get; set; }

        [Column("ParentEntityType")]
        public string ParentEntityType { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        [Column("CollectFrom")]
        public string CollectFrom { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// CreatedBy is a string here, not the Guid that AirWaybillPoco uses for its column of the
        /// same name.
        /// </summary>
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }
    }
}
