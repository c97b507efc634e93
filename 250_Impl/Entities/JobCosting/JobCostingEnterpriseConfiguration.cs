/*
 * Gathers enterprise-wide job costing settings: a start date, counters for internal references,
 * sales invoice and credit note numbers, number lengths, flags that switch features such as duty
 * and VAT charge lines or transfers to an accounting system, charge code and supplier strings, and
 * the linked accounting system entry. Every member is a settable auto-property with no logic, so
 * advancing counters, padding numbers to the configured lengths and acting on flags all happen in
 * code that reads this object. The nullable members tell an unset value from zero, while the int
 * counters and bools start at 0 and false.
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
    public class JobCostingEnterpriseConfiguration : IJobCostingEnterpriseConfiguration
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
        #region Implementation of IJobCostingEnterpriseConfiguration
        /// <summary>
        /// Nullable, so a configuration may have no start date at all; null is distinct from
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> JobCostingStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets next internal reference
        /// </summary>
        public int NextInternalReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets UseJobReferenceAsInvoiceNumbers
        /// </summary>
        public bool UseJobReferenceAsInvoiceNumbers
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets AddJobCostingTaskToJobs
        /// </summary>
        public bool AddJobCostingTaskToJobs
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the next number as given; this class does not advance it after use, and
        /// NextCreditNoteNumberToUse works the same way.
        /// </summary>
        public int NextSalesInvoiceNumberToUse
        {
            get;
            set;
        }

        public int NextCreditNoteNumberToUse
        {
            get;
            set;
        }

        public bool CreateDutyVatChargeLines
        {
            get;
            set;
        }

        /// <summary>
        /// Held as charge code strings, so DutyChargeCode, VatChargeCode and
        /// DefermentAdvancementChargeCode are not checked here against existing ChargeCode entries.
        /// </summary>
        public string DutyChargeCode
        {
            get;
            set;
        }

        public string VatChargeCode
        {
            get;
            set;
        }

        public string DefermentAdvancementChargeCode
        {
            get;
            set;
        }

        /// <summary>
        /// The percentage and the fixed fee are both nullable and independent, so either, both or
        /// neither may be set.
        /// </summary>
        public decimal? DefermentAdvancementFeePercentage
        {
            get;
            set;
        }

        public decimal? DefermentAdvancementFee
        {
            get;
            set;
        }

        public string SupplierForCustomsRevenue
        {
            get;
            set;
        }

        public string SupplierForCassInvoices
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the chosen accounting system entry by reference; null means none is assigned.
        /// </summary>
        public IJobCostingAccountingSystem JobCostingAccountingSystem
        {
            get;
            set;
        }

        public bool TransferPurchaseInvoiceDataToAccountingSystem
        {
            get;
            set;
        }

        public bool TransferSalesInvoiceDataToAccountingSystem
        {
            get;
            set;
        }

        public string DefaultPathForBatchTransferFiles
        {
            get;
            set;
        }

        public bool SalesInvoiceNumberAllocated
        {
            get;
            set;
        }

        public bool CreditNoteNumberAllocated
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets SalesInvoiceNumberLength
        /// </summary>
        public int SalesInvoiceNumberLength
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets CreditNoteNumberLength
        /// </summary>
        public int CreditNoteNumberLength
        {
            get;
            set;
        }

        public string DefermentNumber
        {
            get;
            set;
        }

        public bool UseNextInvoiceNumberForCreditNote
        {
            get;
            set;
        }

        public bool IsInvoiceNumberForCreditNoteUpdatedByUser
        {
            get;
            set;
        }

        /// <summary>
        /// RollUpCostsByNominalCode and RollUpSalesByNominalCode share names with flags on
        /// TransferBatch; this class does not copy its values to any batch.
        /// </summary>
        public bool RollUpCostsByNominalCode
        {
            get;
            set;
        }
        public bool RollUpSalesByNominalCode
        {
            get;
            set;
        }

        public bool DefaultSalesValuesToAccruals
        {
            get;
            set;
        }

        public string ConsolidatedInvoicePrefix
        {
            get;
            set;
        }

        #endregion
    }
}
