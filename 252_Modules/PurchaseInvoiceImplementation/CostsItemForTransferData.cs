/*
 * Carries the values for one cost line together: purchase invoice, supplier, charge code, accrual,
 * actual cost, status and transfer batch fields, as plain settable properties behind
 * ICostsItemForTransferData. It has no logic, so each value is only what its creator assigns.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation
{
    public class CostsItemForTransferData : ICostsItemForTransferData
    {
        public Guid PurchaseInvoiceId { get; set; }
        public string SupplierName { get; set; }
        public string SupplierShortCode { set; get; }
        public string SupplierAccountCode { get; set; }
        public Guid SupplierId { get; set; }
        public string AccountReference { get; set; }
        public string ChargeCode { get; set; }
        public string CostNominalCode { get; set; }
        public string ChargeCodeDescription { get; set; }
        /// <summary>
        /// Non-nullable dates: if never set, ReconciledOn and InvoiceDate read as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime ReconciledOn { set; get; }
        public DateTime InvoiceDate { set; get; }
        public string InvoiceNumber { set; get; }
        public Guid AccrualCurrencyId { set; get; }
        public Guid AccrualId { get; set; }
        public string AccrualCurrencyCode { get; set; }
        public decimal AccrualAmount { get; set; }
        public string VatCodeAccountsCode { get; set; }
        public string TaxCode { get; set; }
        public Guid VatCodeId { get; set; }
        /// <summary>
        /// AccrualVat is text, whereas the actual-cost VAT below is a decimal amount.
        /// </summary>
        public string AccrualVat { get; set; }
        /// <summary>
        /// Actual-cost fields are non-nullable here, so when no actual cost is assigned they read
        /// as Guid.Empty and 0, unlike the nullable versions in PurchaseInvoiceAccrualData.
        /// </summary>
        public Guid ActualCostId { get; set; }
        public Guid ActualCostStatusId { get; set; }
        public Decimal ActualAmount { get; set; }
        public Guid ActualCurrencyId { get; set; }
        public Decimal ActualGbpAmount { get; set; }
        public Decimal ActualVatAmount { get; set; }
        public Guid ActualVatCodeId { get; set; }
        public Guid ParentChargeLineId { get; set; }
        /// <summary>
        /// Plain int; no range is checked here.
        /// </summary>
        public int ApportionmentMode { get; set; }
        public string AccrualStatus { set; get; }
        public string ActualCostStatus { set; get; }
        public Guid PurchaseInvoiceStatusId { set; get; }
        public string PurchaseInvoiceStatus { set; get; }
        public string JobReference { set; get; }
        public Guid TransferBatchStatusId { set; get; }
        public string TransferBatchStatus { set; get; }
        public Guid TransferBatchId { set; get; }
        public Guid ChargeCodeId { get;set; }
        public Guid ChargeLineId { get; set; }

    }
}
