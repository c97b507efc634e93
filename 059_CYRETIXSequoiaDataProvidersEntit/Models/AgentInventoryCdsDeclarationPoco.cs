/*
 * PetaPoco row for [System].[AgentInventoryCdsDeclaration] that links one agent inventory id to
 * one declaration id under its own Guid key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[AgentInventoryCdsDeclaration]")]
    [PrimaryKey("AgentInventoryCdsDeclarationID", autoIncrement = false)]
    public class AgentInventoryCdsDeclarationPoco
    {
        /// <summary>
        /// The property name differs from this column name, so only this attribute binds them. Keep
        /// the attribute if either name changes.
        /// </summary>
        [Column("AgentInventoryCdsDeclarationID")]
        public Guid AgentInventoryDeclarationId { get; set; }

        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
    }
}
