/*
 * Maps rows of [JobCosting].[PurchaseInvoicesForTransferView] into one flat object per row,
 * combining purchase invoice, supplier, charge code, accrual, actual cost and transfer batch
 * columns. Statuses come in pairs, a Guid ID column and a text column, so reading code gets both
 * the key to compare and the text to show. Every Guid, date and decimal property is non-nullable,
 * unlike several in the table mappings beside it.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// No PrimaryKey attribute is declared, unlike the table mappings, so this class names no key
    /// column for PetaPoco.
    /// </summary>
    [TableName("[JobCosting].[PurchaseInvoicesForTransferView]")]
    public class PurchaseInvoicesForTransferViewPoco
    {
        [Column("PurchaseInvoiceID")]
        public Guid PurchaseInvoiceId { get; set; }

        [Column("SupplierName")]
        public String SupplierName { get; set; }

        [Column("SupplierShortCode")]
        public String SupplierShortCode { get; set; }

        [Column("SupplierAccountCode")]
        public String SupplierAccountCode { get; set; }

        [Column("SupplierID")]
        public Guid SupplierId { get; set; }

        [Column("AccountReference")]
        public String AccountReference { get; set; }

        [Column("ChargeCode")]
        public String ChargeCode { get; set; }

        [Column("CostNominalCode")]
        public String CostNominalCode { get; set; }

        [Column("ChargeCodeDescription")]
        public String ChargeCodeDescription { get; set; }

        [Column("ReconciledOn")]
        public DateTime ReconciledOn { get; set; }

        [Column("InvoiceDate")]
        public DateTime InvoiceDate { get; set; }

        [Column("InvoiceNumber")]
        public String InvoiceNumber { get; set; }

        /// <summary>
        /// Accrual and actual cost each carry their own currency ID, so AccrualAmount and
        /// ActualAmount need not share a currency.
        /// </summary>
        [Column("AccrualCurrencyID")]
        public Guid AccrualCurrencyId { get; set; }

        [Column("AccrualID")]
        public Guid AccrualId { get; set; }

        [Column("AccrualCurrencyCode")]
        public String AccrualCurrencyCode { get; set; }

        [Column("AccrualAmount")]
        public Decimal AccrualAmount { get; set; }

        [Column("VatCodeAccountsCode")]
        public String VatCodeAccountsCode { get; set; }

        [Column("VatCodeID")]
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// AccrualVat is read as text, while the actual cost's VAT further down is a decimal
        /// amount.
        /// </summary>
        [Column("AccrualVat")]
        public String AccrualVat { get; set; }

        [Column("ActualCostID")]
        public Guid ActualCostId { get; set; }

        [Column("ActualCostStatusID")]
        public Guid ActualCostStatusId { get; set; }

        [Column("ActualAmount")]
        public Decimal ActualAmount { get; set; }

        [Column("ActualCurrencyID")]
        public Guid ActualCurrencyId { get; set; }

        /// <summary>
        /// Sits beside ActualAmount and ActualCurrencyId, giving the actual cost a second figure in
        /// pounds sterling.
        /// </summary>
        [Column("ActualGbpAmount")]
        public Decimal ActualGbpAmount { get; set; }

        [Column("ActualVatAmount")]
        public Decimal ActualVatAmount { get; set; }

        [Column("ActualVatCodeID")]
        public Guid ActualVatCodeId { get; set; }

        [Column("ParentChargeLineID")]
        public Guid ParentChargeLineId { get; set; }

        /// <summary>
        /// Read as a plain Int32; this class attaches no meaning to its values.
        /// </summary>
        [Column("ApportionmentMode")]
        public Int32 ApportionmentMode { get; set; }

        [Column("AccrualStatus")]
        public String AccrualStatus { get; set; }

        [Column("ActualCostStatus")]
        public String ActualCostStatus { get; set; }

        [Column("PurchaseInvoiceStatusID")]
        public Guid PurchaseInvoiceStatusId { get; set; }

        [Column("PurchaseInvoiceStatus")]
        public String PurchaseInvoiceStatus { get; set; }

        [Column("JobReference")]
        public String JobReference { get; set; }

        /// <summary>
        /// With TransferBatchStatus and TransferBatchId, ties the row to a transfer batch and that
        /// batch's status.
        /// </summary>
        [Column("TransferBatchStatusID")]
        public Guid TransferBatchStatusId { get; set; }

        [Column("TransferBatchStatus")]
        public String TransferBatchStatus { get; set; }

        [Column("TransferBatchID")]
        public Guid TransferBatchId { get; set; }

        [Column("ChargeCodeID")]
        public Guid ChargeCodeId { get; set; }

        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }

    }
}
