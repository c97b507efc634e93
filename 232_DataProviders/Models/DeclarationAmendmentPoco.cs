/*
 * Maps one row of the Declaration.Amendment table: an id, an optional SAD header id, a reason, a
 * time and a RowVersion. The key is not generated on insert, so AmendmentId must be set
 * beforehand.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[Amendment]")]
    [PrimaryKey("AmendmentID", autoIncrement = false)]
    public class DeclarationAmendmentPoco
    {
        [Column("AmendmentID")]
        public Guid AmendmentId { get; set; }
        [Column("SadHeaderID")]
        public Guid? SadHeaderId { get; set; }
        [Column("Reason")]
        public string Reason { get; set; }        
        /// <summary>
        /// This is a non-nullable DateTime, so an unassigned value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [Column("Time")]
        public DateTime Time { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
