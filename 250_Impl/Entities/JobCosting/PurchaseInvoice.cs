using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class PurchaseInvoice : IPurchaseInvoice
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

        #region Implementation of IPurchaseInvoice

        public IPurchaseInvoiceStatusLookup PurchaseInvoiceStatus
        {
            get;
            set;
        }

        public IAccountLookup Supplier
        {
            get;
            set;
        }

        public string InternalReference
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or Sets InvoiceNumber 
        /// </summary>
        public string InvoiceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets InvoiceDate
        /// </summary>
        public DateTime InvoiceDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets supplier account code
        /// </summary>
        public string SupplierAccountCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Currency 
        /// </summary>
        public ICurrencyLookup Currency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ExchangeRate
        /// </summary>
        public decimal ExchangeRate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets NetAmount
        /// </summary>
        public decimal NetAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets VatAmount
        /// </summary>
        public decimal VatAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets IsReconciled
        /// </summary>
        public bool IsReconciled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            get;
            set;
        }


        /// <summary>
        /// Gets Created On
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets Created By
        /// </summary>
        public Guid CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets Modified On
        /// </summary>
        public Nullable<DateTime> ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets ModifiedBy
        /// </summary>
        public Nullable<Guid> ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets ReconciledOn
        /// </summary>
        public Nullable<DateTime> ReconciledOn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets ReconciledBy
        /// </summary>
        public Nullable<Guid> ReconciledBy
        {
            get;
            set;
        }


        /// <summary>
        /// Gets PurchaseInvoiceAccruals
        /// </summary>
        public IList<IPurchaseInvoiceAccrual> PurchaseInvoiceAccruals
        {
            get;
            set;
        }

        public string AccountReference
        {
            get;
            set;
        }
        #endregion
    }
}
