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
    /// <summary>
    /// Represents an accrual made against a job
    /// </summary>
    public class Accrual : IAccrual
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

        public ISequoiaEntity Parent
        {
            get;
            set;
        }

        #endregion
        #region Implementation of IAccrual


        /// <summary>
        /// Gets or Sets the status of the accrual
        /// </summary>
        public IAccrualStatusLookup AccrualStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the supplier/invoicee
        /// </summary>
        public IAccountLookup Supplier
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets currency code
        /// </summary>
        public ICurrencyLookup Currency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the amount
        /// </summary>
        public Nullable<decimal> Amount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the exchange rate
        /// </summary>
        public Nullable<decimal> ExchangeRate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the accrual in Gbp
        /// </summary>
        public Nullable<decimal> AccrualInGbp
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the vat code
        /// </summary>
        public IJobCostingVatCodeLookup VatCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the actual cost
        /// </summary>
        public IActualCost ActualCost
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
        /// Gets or sets the apportionmentMode
        /// </summary>
        public ApportionmentMode ApportionmentMode
        {
            get;
            set;
        }
        #endregion
    }
}
