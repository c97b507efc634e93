/*
 * Pairs a rounded statistical value with the exchange-rate lookup it came from, either possibly
 * null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Calculators
{
    public class StatisticalValueCalculationResult
    {
        public decimal? StatisticalValue { get;set; }
        public IExchangeRateLookup ExchangeRateUsed { get;set; }
    }
}
