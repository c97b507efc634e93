/*
 * Narrow PetaPoco mapping of [Ccsuk].[AgentInventory] that holds only the row key and its
 * ModifiedOn value.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Ccsuk].[AgentInventory]")]
    [PrimaryKey("AgentInventoryID", autoIncrement = false)]
    public class AgentInventoryModifiedPoco
    {
        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        /// <summary>
        /// Only two columns are mapped, so an Update through this type sets ModifiedOn alone, keyed
        /// by AgentInventoryID.
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
    }
}
