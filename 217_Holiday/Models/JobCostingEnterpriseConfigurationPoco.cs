/*
 * Maps the JobCosting EnterpriseConfiguration table for PetaPoco as one flat row of settings:
 * invoice and credit-note numbering, duty and VAT charge codes, supplier codes, accounting-system
 * transfer flags and nominal-code roll-up options. Each property is bound through its Column
 * attribute. Renaming a property leaves the stored column unchanged, but changing the attribute
 * text breaks the mapping. The key is a Guid with autoIncrement off, so it must be assigned before
 * insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco.Models
{
    [TableName("[JobCosting].[EnterpriseConfiguration]"), PrimaryKey("EnterpriseConfigurationID", autoIncrement = false)]
    public class JobCostingEnterpriseConfigurationPoco
    {
        [Column("EnterpriseConfigurationID")]
        public Guid EnterpriseConfigurationId { get; set; }

        /// <summary>
        /// Nullable, so a NULL column reads back as null rather than DateTime.MinValue.
        /// </summary>
        [Column("JobCostingStartDate")]
        public DateTime? JobCostingStartDate { get; set; }

        [Column("AddJobCostingTaskToJobs")]
        public bool AddJobCostingTaskToJobs { get; set; }

        [Column("NextSalesInvoiceNumberToUse")]
        public Int32 NextSalesInvoiceNumberToUse { get; set; }

        [Column("NextCreditNoteNumberToUse")]
        public Int32 NextCreditNoteNumberToUse { get; set; }

        [Column("CreateDutyVatChargeLines")]
        public bool CreateDutyVatChargeLines { get; set; }

        [Column("DutyChargeCode")]
        public String DutyChargeCode { get; set; }

        [Column("VatChargeCode")]
        public String VatChargeCode { get; set; }

        [Column("DefermentAdvancementChargeCode")]
        public String DefermentAdvancementChargeCode { get; set; }

        [Column("SupplierForCustomsRevenue")]
        public String SupplierForCustomsRevenue { get; set; }

        [Column("SupplierForCassInvoices")]
        public String SupplierForCassInvoices { get; set; }

        /// <summary>
        /// Nullable Guid that shares its column name with the key of the AccountingSystem table, so
        /// a row can be saved with no accounting system at all.
        /// </summary>
        [Column("AccountingSystemID")]
        public Guid? AccountingSystemId { get; set; }

        [Column("TransferPurchaseInvoiceDataToAccountingSystem")]
        public bool TransferPurchaseInvoiceDataToAccountingSystem { get; set; }

        [Column("TransferSalesInvoiceDataToAccountingSystem")]
        public bool TransferSalesInvoiceDataToAccountingSystem { get; set; }

        [Column("DefaultPathForBatchTransferFiles")]
        public String DefaultPathForBatchTransferFiles { get; set; }

        [Column("SalesInvoiceNumberAllocated")]
        public bool SalesInvoiceNumberAllocated { get; set; }

        [Column("CreditNoteNumberAllocated")]
        public bool CreditNoteNumberAllocated { get; set; }

        [Column("SalesInvoiceNumberLength")]
        public int SalesInvoiceNumberLength { get; set; }

        [Column("CreditNoteNumberLength")]
        public int CreditNoteNumberLength { get; set; }

        [Column("DefermentNumber")]
        public String DefermentNumber { get; set; }

        [Column("UseNextInvoiceNumberForCreditNote")]
        public bool UseNextInvoiceNumberForCreditNote { get; set; }

        [Column("IsInvoiceNumberForCreditNoteUpdatedByUser")]
        public bool IsInvoiceNumberForCreditNoteUpdatedByUser { get; set; }

        /// <summary>
        /// The column spells Rollup and the property spells RollUp. The Column attribute bridges
        /// the difference, so keep the attribute text as it is when renaming the property.
        /// </summary>
        [Column("RollupCostsByNominalCode")]
        public bool RollUpCostsByNominalCode { get; set; }
                
        [Column("RollupSalesByNominalCode")]
        public bool RollUpSalesByNominalCode { get; set; }

        [Column("DefaultSalesValuesToAccruals")]
        public bool DefaultSalesValuesToAccruals { get; set; }

        /// <summary>
        /// This is a plain string like the other code columns, and it holds null when the column is
        /// NULL.
        /// </summary>
        [Column("ConsolidatedInvoicePrefix")]
        public String ConsolidatedInvoicePrefix { get; set; }

    }
}
