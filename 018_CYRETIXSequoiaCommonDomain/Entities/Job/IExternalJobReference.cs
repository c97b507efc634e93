using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    /// <summary>
    /// Defines an entity representing an external reference
    /// associated with a specific job.
    /// </summary>
    public interface IExternalJobReference : ISequoiaEntity
    {
        Guid JobReferenceTypeId { get; set; }
        Guid JobHeaderId { get; set; }
        string Code { get; set; }
        string ReferenceNumber { get; set; }
        bool IsDeleted { get; set; }
    }
}
