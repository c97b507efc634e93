/*
 * Declares a lock token as a string Key paired with a Guid LockValue.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Common
{
    public interface ILockToken : ISequoiaEntity, IUniqueIdentifier
    {
        string Key { get; set; }

        Guid LockValue { get; set; }
    }
}
