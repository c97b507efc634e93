/*
 * Holds a lock state as two separate values: a nullable user Guid and an IsLocked flag. The class
 * does not keep them in step, so IsLocked can be true with LockingUser null, or false with a user
 * still set; code that takes or releases the lock has to update both together.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class JobCostingCacheAllocation : IJobCostingCacheAllocation
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion

        #region Implementation of IJobCostingCacheAllocation
        /// <summary>
        /// Gets or Sets LockingUser 
        /// </summary>
        public Nullable<Guid> LockingUser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets IsLocked
        /// </summary>
        public bool IsLocked
        {
            get;
            set;
        }

        #endregion
    }
}
