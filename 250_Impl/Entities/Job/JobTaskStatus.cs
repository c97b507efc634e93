/*
 * Records whether one task is completed, together with its display order and audit fields, as
 * auto-properties implementing IJobTaskStatus.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class JobTaskStatus : IJobTaskStatus
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public Guid JobTaskId { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// IsCompleted and the CompletedOn and CompletedBy fields are set separately, and nothing
        /// here keeps them in step.
        /// </summary>
        public bool IsCompleted { get; set; }
        public Nullable<System.DateTime> CompletedOn { get; set; }
        public Nullable<Guid> CompletedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        /// <summary>
        /// The modification fields are nullable, so null can mark a record that was never modified.
        /// CreatedOn and CreatedBy always hold a value.
        /// </summary>
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public Nullable<Guid> ModifiedBy { get; set; }
    }
}
