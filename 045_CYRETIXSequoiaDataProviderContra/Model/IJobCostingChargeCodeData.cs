/*
 * Describes a job costing charge code with separate cost and sale nominal codes, an optional VAT
 * code, and a validity window.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingChargeCodeData
    {
        Guid ChargeCodeId { get; set; }
        Guid? VatCodeId { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        string CostNominalCode { get; set; }
        string SaleNominalCode { get; set; }
        string InvoiceDescription { get; set; }
        bool IsExcludedFromProfitLoss { get; set; }
        DateTime ValidFrom { get; set; }
        /// <summary>
        /// Unlike ValidFrom, this is nullable, so a charge code may have no end date set.
        /// </summary>
        DateTime? ValidTo { get; set; }
        bool IsExcludedFromConsolidatedInvoice { get; set; }
    }
}
