/*
 * Describes a charge code with its cost and sale nominal codes, invoice text, VAT code, two
 * exclusion flags and a validity window.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IChargeCode : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Description { get; set; }
        string CostNominalCode { get; set; }
        string SaleNominalCode { get; set; }
        string InvoiceDescription { get; set; }
        bool IsExcludedFromProfitLoss { get; set; }
        DateTime ValidFrom { get; set; }
        /// <summary>
        /// ValidFrom is required while ValidTo is nullable, so a code can stay open-ended.
        /// </summary>
        DateTime? ValidTo { get; set; }
        IJobCostingVatCodeLookup VatCode { get; set; }

        bool IsExcludedFromConsolidatedInvoice { get; set; }
    }
}
