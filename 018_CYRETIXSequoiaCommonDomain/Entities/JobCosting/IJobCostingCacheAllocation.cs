/*
 * Describes a lock record: an IsLocked flag plus an optional locking user Guid.
 */
using System;
namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IJobCostingCacheAllocation : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? LockingUser { get; set; }
        bool IsLocked { get; set; }
    }
}
