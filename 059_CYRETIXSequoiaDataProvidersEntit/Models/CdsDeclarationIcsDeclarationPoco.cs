/*
 * PetaPoco row for [System].[CdsDeclarationIcsDeclaration] that pairs a Cds declaration id with an
 * Ics declaration id under a separate Guid link key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// The database does not generate this key, so each link row needs its Guid set before insert.
    /// </summary>
    [TableName("[System].[CdsDeclarationIcsDeclaration]")]
    [PrimaryKey("[CdsDeclarationIcsDeclarationID]", autoIncrement = false)]
    public class CdsDeclarationIcsDeclarationPoco
    {
        [Column("CdsDeclarationIcsDeclarationID")]
        public Guid CdsDeclarationIcsDeclarationId { get; set; }

        [Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }

        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }
    }
}
