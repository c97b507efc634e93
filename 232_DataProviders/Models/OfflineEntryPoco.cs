/*
 * Maps one row of the Declaration.OfflineEntry table, linking a declaration and a badge to a
 * consignment reference and part number. It also carries created and modified audit fields. The
 * key is not auto-incremented, so OfflineEntryId is assigned by the caller.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[OfflineEntry]")]
    [PrimaryKey("OfflineEntryId", autoIncrement = false)]
    public class OfflineEntryPoco
    {
        [Column("OfflineEntryID")]
        public Guid OfflineEntryId { get; set; }
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        [Column("BadgeID")]
        public Guid BadgeId { get; set; }
        [Column("ConsignmentReference")]
        public string ConsignmentReference { get; set; }
        [Column("PartNumber")]
        public string PartNumber { get; set; }
        /// <summary>
        /// The created fields are non-nullable while the modified fields below are nullable. A row
        /// therefore always has creation data but may never have been modified.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
