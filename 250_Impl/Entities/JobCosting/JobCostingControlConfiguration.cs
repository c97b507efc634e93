/*
 * Holds a single control date for job costing, alongside the Id and Parent every entity here
 * carries.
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
    public class JobCostingControlConfiguration : IJobCostingControlConfiguration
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
        #region Implementation of IJobCostingControlConfiguration

        /// <summary>
        /// A non-nullable DateTime, so an instance never given a date reports DateTime.MinValue
        /// rather than null, and readers can only tell it is unset by that value.
        /// </summary>
        public DateTime JobCostingControlDate
        {
            get;
            set;
        }
        #endregion
    }
}
