/*
 * Maps a row of [Cds].[CdsDocumentStatus] through PetaPoco as a code and description under a Guid
 * key that the caller, not the database, supplies.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Cds].[CdsDocumentStatus]")]
    [PrimaryKey("DocumentStatusID", autoIncrement = false)]
    public class CdsValidDocumentStatusPoco
    {
        [Column("DocumentStatusID")]
        public Guid DocumentStatusId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
