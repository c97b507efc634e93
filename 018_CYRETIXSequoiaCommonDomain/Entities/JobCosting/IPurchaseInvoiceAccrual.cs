/*
 * Describes one accrual line as seen from a purchase invoice. It copies accrual data into plain
 * strings and a decimal, and pairs them with nullable actual cost values.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IPurchaseInvoiceAccrual : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// PurchaseInvoiceId and ActualCostId are nullable, so a line can lack either link, while
        /// AccrualId is a required Guid.
        /// </summary>
        Guid? PurchaseInvoiceId { get; set; }
        IAccountLookup Supplier { get; set; }
        string Reference { get; set; }
        string ChargeCode { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string Split { get; set; }
        string AccrualCurrencyCode { get; set; }
        decimal AccrualAmount { get; set; }
        string AccrualVat { get; set; }
        Guid? ActualCostId { get; set; }
        IActualCostStatusLookup ActualCostStatus { get; set; }
        decimal? ActualAmount { get; set; }
        ICurrencyLookup ActualCurrency { get; set; }
        /// <summary>
        /// Unlike the amounts on IActualCost, the actual amounts here are nullable.
        /// </summary>
        decimal? ActualGbpAmount { get; set; }
        decimal? ActualVatAmount { get; set; }
        IJobCostingVatCodeLookup ActualVat { get; set; }
        Guid AccrualId { get; set; }
        ApportionmentMode ApportionmentMode { get; set; }
    }
}
