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
    public class CrmJobCostingDefault : ICrmJobCostingDefault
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

        #region Implmentation of ICrmJobCostingDefault

        /// <summary>
        /// Gets or Sets invoicee
        /// </summary>
        public IAccountLookup Invoicee
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets customer account code
        /// </summary>
        public string AccountCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets GeneralSalesTerms
        /// </summary>
        public ITermsOfPayment GeneralSalesTerms
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets VatPaymentTerms
        /// </summary>
        public ITermsOfPayment VatPaymentTerms
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ChargeVatAdvancementFee
        /// </summary>
        public bool ChargeVatAdvancementFee
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets RatePercentage
        /// </summary>
        public Nullable<decimal> RatePercentage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets MinimumCharge
        /// </summary>
        public Nullable<decimal> MinimumCharge
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets InvoicesViaCASS
        /// </summary>
        public bool InvoicesViaCASS
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Vat Code
        /// </summary>
        public IJobCostingVatCodeLookup VatCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Currency Lists
        /// </summary>
        public IList<ICurrencyLookup> CurrencyList
        {
            get;
            set;
        }
        #endregion
    }
}
