/*
 * Describes a charge code: its code and description, cost and sale nominal codes, invoice text, a
 * VAT code lookup, flags for exclusion from profit and loss and from consolidated invoices, and a
 * validity window from ValidFrom to an optional ValidTo. All members are auto-properties with no
 * checks, so nothing here requires ValidTo to fall after ValidFrom or any code string to be
 * non-empty.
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
    public class ChargeCode : IChargeCode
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
        #region Implementation of IChargeCode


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

        /// <summary>
        /// Stored as a plain string rather than a lookup, so it is not checked against any list of
        /// nominal codes; SaleNominalCode follows the same pattern.
        /// </summary>
        public string CostNominalCode
        {
            get;
            set;
        }

        public string SaleNominalCode
        {
            get;
            set;
        }

        /// <summary>
        /// Held separately from Description, so the text used on invoices can differ from the
        /// code's own description.
        /// </summary>
        public string InvoiceDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, so a newly constructed charge code is not marked as excluded until a
        /// caller sets this.
        /// </summary>
        public bool IsExcludedFromProfitLoss
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ValidFrom
        /// </summary>
        public DateTime ValidFrom
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ValidTo
        /// </summary>
        public Nullable<DateTime> ValidTo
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
        /// Gets or Sets IsExcludedFromConsolidatedInvoice
        /// </summary>
        public bool IsExcludedFromConsolidatedInvoice
        {
            get;
            set;
        }

        #endregion
    }
}
