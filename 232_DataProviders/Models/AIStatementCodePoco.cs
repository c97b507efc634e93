/*
 * Maps one row of the Declaration.AIStatementCode table to a PetaPoco object. Each property is
 * bound to a column through its Column attribute. The Guid key is marked as not auto-incremented,
 * so AiStatementCodeId must be assigned before an insert.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[AIStatementCode]")]
    [PrimaryKey("AIStatementCodeId", autoIncrement = false)]
    public class AiStatementCodePoco
    {
        [Column("AIStatementCodeID")]
        public Guid AiStatementCodeId { get; set; }
        [Column("Code")]
        public string Code { get; set; }
        [Column("Name")]
        public string Name { get; set; }
        [Column("Description")]
        public string Description { get; set; }
        /// <summary>
        /// These four flags are plain bools rather than nullable ones, so each one reads as true or
        /// false.
        /// </summary>
        [Column("IsImport")]
        public bool IsImport { get; set; }
        [Column("IsExport")]
        public bool IsExport { get; set; }
        [Column("IsHeaderLevel")]
        public bool IsHeaderLevel { get; set; }
        [Column("IsItemLevel")]
        public bool IsItemLevel { get; set; }
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
