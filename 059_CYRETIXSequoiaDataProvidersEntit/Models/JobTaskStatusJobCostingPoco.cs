/*
 * PetaPoco row for [Job].[JobTaskStatusJobCosting] that links one job task status id to a job
 * costing header id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusJobCosting]")]
    [PrimaryKey("JobTaskStatusJobCostingId", autoIncrement = false)]
    public class JobTaskStatusJobCostingPoco
    {
        /// <summary>
        /// The caller assigns this key because autoIncrement is off.
        /// </summary>
        [Column("JobTaskStatusJobCostingID")]
        public Guid JobTaskStatusJobCostingId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
    }
}
