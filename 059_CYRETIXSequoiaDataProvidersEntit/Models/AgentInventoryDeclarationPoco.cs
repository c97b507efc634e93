/*
 * PetaPoco row for [System].[AgentInventoryDeclaration] that links an agent inventory id to a
 * declaration id and carries a deletion flag.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// Because autoIncrement is off, PetaPoco does not fetch a generated key on insert, so the
    /// caller must assign the Guid first.
    /// </summary>
    [TableName("[System].[AgentInventoryDeclaration]")]
    [PrimaryKey("AgentInventoryDeclarationID", autoIncrement = false)]
    public class AgentInventoryDeclarationPoco
    {
        [Column("AgentInventoryDeclarationID")]
        public Guid AgentInventoryDeclarationId { get; set; }

        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// This property has no Column attribute, so PetaPoco maps it to a column named IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
