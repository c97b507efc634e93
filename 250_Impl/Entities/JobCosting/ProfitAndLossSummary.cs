/*
 * Holds one row of a profit and loss summary: what it belongs to through ParentId and ParentType,
 * descriptive text such as type, mode, references, customer, origin and destination and master,
 * house and split references, nullable totals for accruals, actual costs, outstanding and invoiced
 * sales, and a ProfitLoss figure. No figure is computed here; ProfitLoss is stored as supplied and
 * is not derived from the other totals by this class.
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
    public class ProfitAndLossSummary : IProfitAndLossSummary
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
        #region Implementation of IProfitAndLossSummary

        /// <summary>
        /// A nullable Guid paired with the ParentType string, so the summary names its owner by id
        /// and type rather than holding an object; this sits beside the Parent reference, which is
        /// set on its own.
        /// </summary>
        public Nullable<Guid> ParentId
        {
            get;
            set;
        }

        public string ParentType
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public string Mode
        {
            get;
            set;
        }

        public string Reference
        {
            get;
            set;
        }

        public string ConsolidationReference
        {
            get;
            set;
        }

        public string CustomerName
        {
            get;
            set;
        }

        public string CustomerShortCode
        {
            get;
            set;
        }

        public string Customer
        {
            get;
            set;
        }

        public string Master
        {
            get;
            set;
        }

        public string House
        {
            get;
            set;
        }

        public string Split
        {
            get;
            set;
        }

        public string Origin
        {
            get;
            set;
        }

        public string Destination
        {
            get;
            set;
        }

        /// <summary>
        /// All five totals are Nullable&lt;decimal&gt;, so null marks a missing value distinct from
        /// 0; adding them with the lifted operators gives null if any operand is null, for example
        /// 100 plus null is null.
        /// </summary>
        public Nullable<decimal> Accruals
        {
            get;
            set;
        }

        public Nullable<decimal> ActualCosts
        {
            get;
            set;
        }

        public Nullable<decimal> OutstandingSales
        {
            get;
            set;
        }

        public Nullable<decimal> InvoicedSales
        {
            get;
            set;
        }

        public Nullable<decimal> ProfitLoss
        {
            get;
            set;
        }

        public string State
        {
            get;
            set;
        }
        public DateTime CreatedOn
        {
            get;
            set;
        }
        #endregion
    }
}
