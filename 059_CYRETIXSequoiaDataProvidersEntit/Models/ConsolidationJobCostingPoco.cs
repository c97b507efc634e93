/*
 * PetaPoco row for [System].[ConsolidationJobCosting] that links a consolidation id to a job
 * costing header id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ConsolidationJobCosting]")]
    [PrimaryKey("ConsolidationJobCostingId", autoIncrement = false)]
    public class ConsolidationJobCostingPoco
    {
        [Column("ConsolidationJobCostingID")]
        public Guid ConsolidationJobCostingId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        /// <summary>
        /// Both sides are plain Guids, and this type loads none of the rows they refer to.
        /// </summary>
        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
    }
}
