/*
 * Describes one task status entry, keyed by JobTaskId and ordered by DisplayOrder, with completion
 * and audit stamps.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IJobTaskStatus : ISequoiaEntity, IUniqueIdentifier
    {
        Guid JobTaskId { get; set; }

        int DisplayOrder { get; set; }

        bool IsCompleted { get; set; }

        /// <summary>
        /// CompletedOn and CompletedBy are nullable, and the interface does not tie them to
        /// IsCompleted, so callers must keep the three consistent.
        /// </summary>
        DateTime? CompletedOn { get; set; }

        Guid? CompletedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        Guid? ModifiedBy { get; set; }
    }
}
