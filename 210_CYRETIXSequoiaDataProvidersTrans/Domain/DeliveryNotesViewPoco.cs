/*
 * Reads rows of [Transportation].[DeliveryNotesView], one per delivery note. It has the same
 * parent id and type pairing as the collection notes view, with DeliverTo in place of CollectFrom
 * and CreatedBy held as a string.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[DeliveryNotesView]")]
    [PrimaryKey("DeliveryNoteID", autoIncrement = false)]
    public class DeliveryNotesViewPoco
    {
        [Column("DeliveryNoteID")]
        public Guid DeliveryNoteId { get; set; }
        
        [Column("ParentEntityId")]
        public Guid? ParentEntityId { get; set; }

        [Column("ParentEntityType")]
        public string ParentEntityType { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        [Column("DeliverTo")]
        public string DeliverTo { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public string CreatedBy { get; set; }
    }
}
