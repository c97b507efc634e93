/*
 * PetaPoco row for [System].[AgentInventoryCollectionNote] that joins an agent inventory id to a
 * collection note id. The class name lists the two sides in the reverse of the table's order.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[AgentInventoryCollectionNote]")]
    [PrimaryKey("AgentInventoryCollectionNoteId", autoIncrement = false)]
    public class CollectionNoteAgentInventoryPoco
    {
        /// <summary>
        /// The key value is assigned by the caller because autoIncrement is off.
        /// </summary>
        [Column("AgentInventoryCollectionNoteID")]
        public Guid AgentInventoryCollectionNoteId { get; set; }

        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        [Column("CollectionNoteID")]
        public Guid CollectionNoteId { get; set; }
    }
}
