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
    /// Represents Purchase Invoice Accrual
    /// </summary>
    public class PurchaseInvoiceAccrual : IPurchaseInvoiceAccrual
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

        #region Implementation of IPurchaseInvoiceAccrual

        /// <summary>
        /// Gets or Sets Purchase Invoice Id
        /// </summary>
        public Nullable<Guid> PurchaseInvoiceId
        {
            get;
            set;
        }

        public IAccountLookup Supplier
        {
            get;
            set;
        }

        public string Reference
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or Sets charge code
        /// </summary>
        public string ChargeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Master
        /// </summary>
        public string Master
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets House
        /// </summary>
        public string House
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Split
        /// </summary>
        public string Split
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets AccrualCurrencyCode
        /// </summary>
        public string AccrualCurrencyCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets AccrualAmount
        /// </summary>
        public decimal AccrualAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets AccrualVat
        /// </summary>
        public string AccrualVat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ActualCost Id
        /// </summary>
        public Nullable<Guid> ActualCostId
        {
            get;
            set;
        }

        public IActualCostStatusLookup ActualCostStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ActualAmount
        /// </summary>
        public Nullable<decimal> ActualAmount
        {
            get;
            set;
        }

        public ICurrencyLookup ActualCurrency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ActualGbpAmount
        /// </summary>
        public Nullable<decimal> ActualGbpAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ActualVatAmount
        /// </summary>
        public Nullable<decimal> ActualVatAmount
        {
            get;
            set;
        }

        public IJobCostingVatCodeLookup ActualVat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Accrual Id
        /// </summary>
        public Guid AccrualId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ApportionmentMode
        /// </summary>
        public ApportionmentMode ApportionmentMode
        {
            get;
            set;
        }

        #endregion
    }
}
