/*
 * Describes an actual cost with its status, currency, VAT code and amounts, linked to a purchase
 * invoice through an IEntityIdentifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IActualCost : ISequoiaEntity, IUniqueIdentifier
    {
        IActualCostStatusLookup ActualCostStatus { get; set; }
        ICurrencyLookup ActualCurrency { get; set; }
        IJobCostingVatCodeLookup ActualVat { get; set; }

        /// <summary>
        /// Unlike the amounts on IAccrual, these are non-nullable decimals, so they cannot be left
        /// null.
        /// </summary>
        decimal Amount { get; set; }

        decimal VatAmount { get; set; }

        decimal GbpAmount { get; set; }

        IEntityIdentifier PurchaseInvoiceId { get; set; }
    }
}
