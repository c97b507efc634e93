/*
 * Maps one row of the Declaration.ExternalDeclarationReference table, attaching a free-text
 * reference string to a declaration id. The row also has an int RowVersion. The Guid key is not
 * auto-incremented and must be set before an insert.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[ExternalDeclarationReference]")]
    [PrimaryKey("ExternalDeclarationReferenceId", autoIncrement = false)]
    public class ExternalDeclarationReferencePoco
    {
        [Column("ExternalDeclarationReferenceID")]
        public Guid ExternalDeclarationReferenceId { get; set; }
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        [Column("Reference")]
        public string Reference { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
