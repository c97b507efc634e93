/*
 * Converts a price into a statistical value by dividing it by an exchange rate and rounding to two
 * places. Given a currency code, it looks up a rate valid today through the injected lookup
 * service and returns that rate along with the value. A blank code, a missing rate or a zero rate
 * yields a null value.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Calculators
{
    public class StatisticalValueCalculator
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public StatisticalValueCalculator(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public StatisticalValueCalculationResult CalculateStatisticalValue(string currencyCode, decimal price)
        {
            // Blank or whitespace codes return an all-null result without querying the lookup
            // service.
            if (string.IsNullOrWhiteSpace(currencyCode))
                return new StatisticalValueCalculationResult { StatisticalValue = null, ExchangeRateUsed = null };

            return CalculateUsingCurrencyCode(currencyCode, price);
        }

        public decimal? CalculateStatisticalValueByExchangeRate(decimal exchangeRate, decimal price)
        {
            // A zero rate returns null, so the division below never throws.
            if (exchangeRate == decimal.Zero)
                return null;

            var statisticalValue = CalculateValue(exchangeRate, price);
            return statisticalValue;
        }

        private StatisticalValueCalculationResult CalculateUsingCurrencyCode(string currency, decimal price)
        {
            var exchangeRateLookup = LookupExchangeRate(currency);

            if (exchangeRateLookup == null)
                return new StatisticalValueCalculationResult { StatisticalValue = null, ExchangeRateUsed = null };

            // The lookup is still returned when its rate is zero, so callers can see which record
            // stopped the calculation.
            if (exchangeRateLookup.Rate == decimal.Zero)
                return new StatisticalValueCalculationResult { StatisticalValue = null, ExchangeRateUsed = exchangeRateLookup };

            var statisticalValue = CalculateValue(exchangeRateLookup.Rate, price);
            return new StatisticalValueCalculationResult { StatisticalValue = statisticalValue, ExchangeRateUsed = exchangeRateLookup };
        }

        private static decimal CalculateValue(decimal exchangeRate, decimal price)
        {
            // Example: a price of 10.25 at rate 2 gives 5.125, which AwayFromZero rounds to 5.13,
            // where banker's rounding would give 5.12.
            var statisticalValue = decimal.Round(price / exchangeRate, 2, MidpointRounding.AwayFromZero);
            return statisticalValue;
        }

        private IExchangeRateLookup LookupExchangeRate(string currencyCode)
        {
            var queryResult = m_LookupService.Lookup(
                typeof(IExchangeRateLookup),
                new SequoiaQuery(
                    string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')",
                                  currencyCode.Trim().ToUpper().Replace("'", "''"), DateTime.Now.Date, DateTime.Now.Date)));

            // When several rates are valid today, the one with the latest ValidFrom wins, and a
            // null or empty query result gives null.
            var result = queryResult != null
                             ? queryResult
                               .Cast<IExchangeRateLookup>()
                               .OrderByDescending(x => x.ValidFrom).FirstOrDefault()
                             : null;
            return result;
        }
    }
}
