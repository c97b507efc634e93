/*
 * Holds an accounting system entry as a code and description pair, with the usual Id and Parent.
 * JobCostingEnterpriseConfiguration refers to one of these through its JobCostingAccountingSystem
 * property; no member here validates or derives anything.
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
    public class JobCostingAccountingSystem : IJobCostingAccountingSystem
    {
        #region Implementation of IUniqueIdentifier
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        public Guid Id
        {
            get;
            set;
        }
        #endregion
        #region Implementation of ISequoiaEntity
        /// <summary>
        /// Typed as the general entity interface, so any entity can be attached as the parent.
        /// </summary>
        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion
        #region Implementation of IJobCostingAccountingSystem
        /// <summary>
        /// Gets or Sets code
        /// </summary>
        public string Code
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or Sets description
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        #endregion
    }
}
