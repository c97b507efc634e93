/*
 * Maps one row of the Declaration.AIStatement table: an id, an optional statement-code id, free
 * text and an int RowVersion. The key is not generated on insert, so AiStatementId must be
 * assigned first.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[AIStatement]")]
    [PrimaryKey("AIStatementId", autoIncrement = false)]
    public class AiStatementPoco
    {
        [Column("AIStatementID")]
        public Guid AiStatementId { get; set; }
        [Column("StatementCodeID")]
        public Guid? StatementCodeId { get; set; }
        [Column("Text")]
        public string Text { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
