/*
 * PetaPoco mapping for the link between a job task status and a job costing header.
 * SaveDeclaration handles it in its JobCosting case, inserting the row or repointing
 * JobCostingHeaderID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusJobCosting]"), PrimaryKey("JobTaskStatusJobCostingId", AutoIncrement = false)]
    public class JobTaskStatusJobCostingPoco
    {
        [Column("JobTaskStatusJobCostingID")]
        public Guid JobTaskStatusJobCostingId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
    }
}
