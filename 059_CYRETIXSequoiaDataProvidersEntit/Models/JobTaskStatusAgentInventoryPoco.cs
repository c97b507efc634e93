/*
 * PetaPoco row for [Job].[JobTaskStatusAgentInventory] that links one job task status id to an
 * agent inventory id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusAgentInventory]")]
    [PrimaryKey("JobTaskStatusAgentInventoryID", autoIncrement = false)]
    public class JobTaskStatusAgentInventoryPoco
    {
        /// <summary>
        /// The caller supplies this key because autoIncrement is off.
        /// </summary>
        [Column("JobTaskStatusAgentInventoryID")]
        public Guid JobTaskStatusAgentInventoryId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }
    }
}
