/*
 * Carries one cost line prepared for transfer, joining the purchase invoice, supplier, charge
 * code, accrual, actual cost and transfer batch it relates to. Several of these appear both as a
 * Guid id and as readable text such as a code or status name, so the line can be displayed or
 * exported without further lookups. None of the members is a nullable value type.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICostsItemForTransferData
    {
        Guid PurchaseInvoiceId { get; set; }
        string SupplierName { get; set; }
        string SupplierShortCode { get; set; }
        string SupplierAccountCode { get; set; }
        Guid SupplierId { get; set; }
        string AccountReference { get; set; }
        string ChargeCode { get; set; }
        string CostNominalCode { get; set; }
        string ChargeCodeDescription { get; set; }
        DateTime ReconciledOn { get; set; }
        DateTime InvoiceDate { get; set; }
        string InvoiceNumber { get; set; }
        Guid AccrualCurrencyId { get; set; }
        Guid AccrualId { get; set; }
        string AccrualCurrencyCode { get; set; }
        /// <summary>
        /// The accrual figures, AccrualAmount with AccrualCurrencyId and its code, are kept apart
        /// from the actual-cost figures below.
        /// </summary>
        decimal AccrualAmount { get; set; }
        string VatCodeAccountsCode { get; set; }
        Guid VatCodeId { get; set; }
        /// <summary>
        /// AccrualVat is a string, while ActualVatAmount is a decimal, so the two VAT values cannot
        /// be compared without parsing.
        /// </summary>
        string AccrualVat { get; set; }
        Guid ActualCostId { get; set; }
        Guid ActualCostStatusId { get; set; }
        decimal ActualAmount { get; set; }
        Guid ActualCurrencyId { get; set; }
        /// <summary>
        /// The converted ActualGbpAmount is stored next to ActualAmount rather than derived here
        /// from ActualCurrencyId.
        /// </summary>
        decimal ActualGbpAmount { get; set; }
        decimal ActualVatAmount { get; set; }
        Guid ActualVatCodeId { get; set; }
        Guid ParentChargeLineId { get; set; }
        /// <summary>
        /// A plain int; this interface does not define what its values mean.
        /// </summary>
        int ApportionmentMode { get; set; }
        string AccrualStatus { get; set; }
        string ActualCostStatus { get; set; }
        Guid PurchaseInvoiceStatusId { get; set; }
        string PurchaseInvoiceStatus { get; set; }
        string JobReference { get; set; }
        Guid TransferBatchStatusId { get; set; }
        string TransferBatchStatus { get; set; }
        Guid TransferBatchId { get; set; }
        Guid ChargeCodeId { get; set; }
        Guid ChargeLineId { get; set; }
    }
}
