/*
 * Maps one row of the Declaration.DeclarationStatus table: a Guid id, a description and an
 * optional modified time. The key is caller-assigned, since autoIncrement is false.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[DeclarationStatus]")]
    [PrimaryKey("DeclarationStatusId", autoIncrement = false)]
    public class DeclarationStatusPoco
    {
        [Column("DeclarationStatusID")]
        public Guid DeclarationStatusId { get; set; }
        [Column("Description")]
        public string Description { get; set; }
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
