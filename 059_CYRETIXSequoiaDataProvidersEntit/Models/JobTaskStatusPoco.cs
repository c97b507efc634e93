/*
 * PetaPoco mapping of a [Job].[JobTaskStatus] row that ties a job header id to a job task id. It
 * also holds the display order, completion state and audit fields.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatus]")]
    [PrimaryKey("JobTaskStatusID", autoIncrement = false)]
    public class JobTaskStatusPoco
    {
        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("JobTaskID")]
        public Guid JobTaskId { get; set; }

        /// <summary>
        /// The remaining properties have no Column attribute, so they map by property name.
        /// </summary>
        public int DisplayOrder { get; set; }

        public bool IsCompleted { get; set; }

        /// <summary>
        /// CompletedOn and CompletedBy are nullable and stored apart from IsCompleted, and this
        /// type does nothing to keep the three in step.
        /// </summary>
        public DateTime? CompletedOn { get; set; }

        public Guid? CompletedBy { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public Guid ModifiedBy { get; set; }

        public int RowVersion { get; set; }
    }
}
