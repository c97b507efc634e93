/*
 * PetaPoco maps this class to a link table that pairs one consolidation with one ICS declaration,
 * with one row for each pair.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// The key is not generated on insert, so the caller must set ConsolidationIcsDeclarationId
    /// first.
    /// </summary>
    [TableName("[System].[ConsolidationIcsDeclaration]")]
    [PrimaryKey("ConsolidationIcsDeclarationId", autoIncrement = false)]
    public class ConsolidationIcsDeclarationPoco
    {
        [Column("ConsolidationIcsDeclarationID")]
        public Guid ConsolidationIcsDeclarationId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }
    }
}
