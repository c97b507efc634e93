/*
 * Describes an accrual: a supplier, currency, amount, exchange rate, GBP amount and VAT code,
 * linked to an IActualCost and tagged with an ApportionmentMode.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IAccrual : ISequoiaEntity, IUniqueIdentifier
    {
        IAccrualStatusLookup AccrualStatus { get; set; }
        IAccountLookup Supplier { get; set; }
        ICurrencyLookup Currency { get; set; }
        decimal? Amount { get; set; }
        decimal? ExchangeRate { get; set; }
        /// <summary>
        /// Amount, ExchangeRate and AccrualInGbp are separate nullable values, so the GBP figure is
        /// stored rather than derived here, and any of them may be null.
        /// </summary>
        decimal? AccrualInGbp { get; set; }
        IJobCostingVatCodeLookup VatCode { get; set; }
        IActualCost ActualCost { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        ApportionmentMode ApportionmentMode { get; set; }
    }
}
