/*
 * Declares a read-write contract for one accrual against a charge line and supplier, holding
 * amount, exchange rate, a GBP figure, a VAT code, audit stamps and a nested actual cost contract.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAccrualData
    {
        Guid AccrualId { get; set; }
        Guid AccrualStatusId { get; set; }
        Guid ChargeLineId { get; set; }
        Guid SupplierId { get; set; }
        Guid CurrencyId { get; set; }

        /// <summary>
        /// Amount, ExchangeRate and AccrualInGbp are each stored; the contract does not derive the
        /// GBP figure from the other two.
        /// </summary>
        decimal Amount { get; set; }
        decimal ExchangeRate { get; set; }
        decimal AccrualInGbp { get; set; }

        IActualCostData ActualCostData { get; set; }

        Guid VatCodeId { get; set; }

        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }

        int ApportionmentMode { get; set; }
        bool IsDeleted { get; set; }
    }
}
