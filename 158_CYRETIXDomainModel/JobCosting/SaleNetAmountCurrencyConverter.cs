/*
 * Works out a sale's net amount in an invoice currency, rounded to two places with midpoints away
 * from zero. GBP invoices take the stored GBP figure, a matching currency and rate take the raw
 * amount, and anything else is converted through GBP.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.JobCosting
{
    public static class SaleNetAmountCurrencyConverter
    {
        public static decimal GetNetAmountForSale(this ISale sale, string invoiceCurrency,
            decimal invoiceCurrencyExchangeRate)
        {
            decimal? returnAmount = null;
            if (sale.Currency == null || !sale.Amount.HasValue || string.IsNullOrEmpty(invoiceCurrency))
                return 0.00m;
            if (invoiceCurrency == "GBP")
                returnAmount = sale.SaleInGbp;
            else
            {
                if (sale.Currency.Code.Equals(invoiceCurrency, StringComparison.OrdinalIgnoreCase) &&
                    sale.ExchangeRate == invoiceCurrencyExchangeRate) returnAmount = sale.Amount.Value;
                else
                {
                    // Prefers the stored GBP figure. Otherwise, e.g. Amount 100 at rate 1.25 into
                    // an invoice rate of 1.10 gives 100 / 1.25 * 1.10 = 88.00.
                    if (sale.SaleInGbp.HasValue)
                        returnAmount = sale.SaleInGbp.Value * invoiceCurrencyExchangeRate;
                    else if (sale.ExchangeRate.HasValue)
                        returnAmount = sale.Amount.Value / sale.ExchangeRate.Value * invoiceCurrencyExchangeRate;
                }
            }

            return returnAmount.HasValue
                ? Math.Round(returnAmount.Value, 2, MidpointRounding.AwayFromZero)
                : 0.00m;
        }
    }
}
