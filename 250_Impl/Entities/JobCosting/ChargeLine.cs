/*
 * Represents one job costing line that pairs a charge code lookup with an accrual and a sale, plus
 * a display order, audit fields, an optional identifier of a parent line and two free-text
 * references. JobCostingHeader keeps these lines in its ChargeLines list. CreatedBy and CreatedOn
 * are non-nullable while ModifiedBy and ModifiedOn are nullable, so a line that has never been
 * modified shows null for both. The class only stores values and does not link the Accrual or Sale
 * back to this line.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class ChargeLine : IChargeLine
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
        #region Implementation of IChargeLine
        /// <summary>
        /// Typed as the charge code lookup interface rather than as IChargeCode, so a line holds a
        /// reference to a code and not a full ChargeCode record.
        /// </summary>
        public IJobCostingChargeCodeLookup ChargeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets cost for the job
        /// </summary>
        public IAccrual Accrual
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets sale for the job
        /// </summary>
        public ISale Sale
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets DisplayOrder
        /// </summary>
        public int DisplayOrder
        {
            get;
            set;
        }

        /// <summary>
        /// Created By 
        /// </summary>
        public Guid CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Created On
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Modified By
        /// </summary>
        public Nullable<Guid> ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Modified On
        /// </summary>
        public Nullable<DateTime> ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// An identifier rather than an IChargeLine, so a child line refers to its parent without
        /// holding the parent object; null means no parent is recorded.
        /// </summary>
        public IEntityIdentifier ParentChargeLineIdentifier
        {
            get;
            set;
        }

        /// <summary>
        /// JobReference and OtherReference are free text with no format check.
        /// </summary>
        public string JobReference
        {
            get;
            set;
        }

        public string OtherReference
        {
            get;
            set;
        }
        #endregion
    }
}
