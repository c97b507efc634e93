/*
 * PetaPoco row for [System].[JobAgentInventory] that links a job header id to an agent inventory
 * id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[JobAgentInventory]")]
    [PrimaryKey("JobAgentInventoryID", autoIncrement = false)]
    public class JobAgentInventoryPoco
    {
        /// <summary>
        /// The caller assigns this link key before insert.
        /// </summary>
        [Column("JobAgentInventoryID")]
        public Guid JobAgentInventoryId { get; set; }

        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }
    }
}
