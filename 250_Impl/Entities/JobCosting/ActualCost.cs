/*
 * Holds one actual cost as a mutable record: its status, currency and VAT code lookups, three
 * decimal amounts and an identifier for a purchase invoice. Every member is an auto-property with
 * no validation or derived logic, so nothing here ties GbpAmount to Amount and ActualCurrency; the
 * code that fills the object has to keep them consistent.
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
    public class ActualCost : IActualCost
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

        #region Implementation of IActualCost

        public IActualCostStatusLookup ActualCostStatus
        {
            get;
            set;
        }

        public ICurrencyLookup ActualCurrency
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
        /// Non-nullable, so an amount that was never set reads as 0 rather than as missing;
        /// VatAmount and GbpAmount behave the same way.
        /// </summary>
        public decimal Amount
        {
            get;
            set;
        }

        public decimal VatAmount
        {
            get;
            set;
        }

        public decimal GbpAmount
        {
            get;
            set;
        }

        public IEntityIdentifier PurchaseInvoiceId
        {
            get;
            set;
        }
        #endregion
    }
}
