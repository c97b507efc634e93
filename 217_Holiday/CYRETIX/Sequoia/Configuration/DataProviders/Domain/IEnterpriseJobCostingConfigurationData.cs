/*
 * Declares the enterprise-wide job costing settings as readable and writable properties. These
 * cover sales invoice and credit note numbering, the duty, VAT and deferment charge codes,
 * supplier codes, switches for transferring data to the accounting system, roll-up options and a
 * consolidated invoice prefix.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IEnterpriseJobCostingConfigurationData
    {
        Guid EnterpriseConfigurationId { get; set; }
        /// <summary>
        /// Nullable, so the job costing start date can be left unset.
        /// </summary>
        DateTime? JobCostingStartDate { get; set; }
        bool AddJobCostingTaskToJobs { get; set; }
        int NextSalesInvoiceNumberToUse { get; set; }
        int NextCreditNoteNumberToUse { get; set; }
        bool CreateDutyVatChargeLines { get; set; }
        string DutyChargeCode { get; set; }
        string VatChargeCode { get; set; }
        string DefermentAdvancementChargeCode { get; set; }
        string SupplierForCustomsRevenue { get; set; }
        string SupplierForCassInvoices { get; set; }
        bool TransferPurchaseInvoiceDataToAccountingSystem { get; set; }
        bool TransferSalesInvoiceDataToAccountingSystem { get; set; }
        string DefaultPathForBatchTransferFiles { get; set; }
        bool SalesInvoiceNumberAllocated { get; set; }
        bool CreditNoteNumberAllocated { get; set; }
        /// <summary>
        /// An int with no range set here; any limit on the number length is up to the code that
        /// uses it.
        /// </summary>
        int SalesInvoiceNumberLength { get; set; }
        int CreditNoteNumberLength { get; set; }
        string DefermentNumber { get; set; }
        /// <summary>
        /// Nullable, so the enterprise need not name an accounting system, while
        /// IJobCostingAccountingSystemsData always carries an id.
        /// </summary>
        Guid? AccountingSystemId { get; set; }
        bool UseNextInvoiceNumberForCreditNote { get; set; }
        bool IsInvoiceNumberForCreditNoteUpdatedByUser { get; set; }
        bool RollUpCostsByNominalCode { get; set; }
        bool RollUpSalesByNominalCode { get; set; }
        bool DefaultSalesValuesToAccruals { get; set; }
        string ConsolidatedInvoicePrefix { get; set; }
    }
}
