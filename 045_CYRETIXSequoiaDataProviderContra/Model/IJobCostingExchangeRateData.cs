/*
 * Describes a job costing exchange rate for one currency, with a validity window, a default flag
 * and its list of buying and selling rates.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingExchangeRateData
    {
        Guid ExchangeRateId { get; set; }
        string RateCode { get; set; }
        string Description { get; set; }
        Guid CurrencyId { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
        bool IsDefault { get; set; }
        IList<IExchangeRateBuyingSellingRateData> ExchangeRateBuyingSellingRates { get; set; }
    }
}
