/*
 * Maps a row of [Cds].[CdsDocumentCode] through PetaPoco in the same shape as CdsValidAiCodePoco:
 * a code, description, details and separate import and export flags.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Cds].[CdsDocumentCode]")]
    [PrimaryKey("DocumentCodeID", autoIncrement = false)]
    public class CdsValidDocumentCodePoco
    {
        [Column("DocumentCodeID")]
        public Guid DocumentCodeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("AdditionalDetails")]
        public string AdditionalDetails { get; set; }

        [Column("IsImport")]
        public bool IsImport { get; set; }

        [Column("IsExport")]
        public bool IsExport { get; set; }
    }
}
