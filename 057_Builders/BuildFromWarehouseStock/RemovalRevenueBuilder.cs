/*
 * Computes a removal declaration's invoice total from its items' stock removals. Warehouse values
 * are converted into the declaration currency using exchange rates held against GBP.
 * PopulateInvoiceTotal reads the currency and the removal date from the first removal of the first
 * item. GetInvoiceTotal then prices every removal, writes each item's ItemPrice as a side effect
 * and sums the results. GetExchangeRate chooses a direct, inverse or cross rate, and
 * GetGbpExchangeRate asks the lookup service for the rate valid on that date. Problems are not
 * thrown; they are collected as strings in one shared error list that goes back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock {
    public class RemovalRevenueBuilder : IRemovalRevenueBuilder {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase
                                                                                                    .GetCurrentMethod()
                                                                                                    .DeclaringType);

        /// <summary>
        /// Supplies the exchange-rate records that GetGbpExchangeRate queries.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public RemovalRevenueBuilder(ISequoiaEntityLookupService lookupService) {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// items must be non-empty and its first item must have at least one removal, because
        /// First() throws otherwise. The currency is null when the stock item has no associated
        /// stock item, and that case becomes one build error per valued removal rather than an
        /// exception.
        /// </summary>
        public IList<string> PopulateInvoiceTotal(ICdsDeclaration declarationToPopulate, IStockRecord stockRecord,
                                                  IList<IRemovalCdsDeclarationItem> items) {
            IList<string> buildErrors = new List<string>();
            IStockRemoval stockRemoval = items.First().AssociatedRemovals.First();
            string declarationCurrencyCode = stockRemoval.StockItem.AssociatedStockItem?.Currency;
            Logger.Debug(x => x.Message("About to populate Value Build Up / Additions and Deductions"));
            // Every removal is converted at the rate for the first removal's date, even when later
            // removals carry other dates.
            declarationToPopulate.InvoiceTotal =
                    GetInvoiceTotal(items, declarationCurrencyCode, buildErrors, stockRemoval.DateOfRemoval);

            return buildErrors;
        }



        private decimal GetInvoiceTotal(IList<IRemovalCdsDeclarationItem> items, string currency,
                                        IList<string> buildErrors, DateTime firstRemovalDateOfRemoval) {
            decimal invoiceTotal = 0;
            foreach (var item in items) {
                decimal itemPriceTotal = 0;
                foreach (var removal in item.AssociatedRemovals) {
                    // Removals with a warehouse value are converted, while those without one add
                    // their Value unconverted.
                    if (removal.WarehouseValue.HasValue) {
                        
                        var exchangeRate = GetExchangeRate(currency, removal.WarehouseValueCurrency.Code, buildErrors,firstRemovalDateOfRemoval);
                        // When no rate is found the removal adds nothing to the item price; the
                        // reason is already in buildErrors.
                        if (exchangeRate.HasValue) {
                            // Rounding happens per removal, not per item: a rate of 0.5 on a value
                            // of 10.01 gives 5.005, which rounds away from zero to 5.01.
                            itemPriceTotal += Math.Round(exchangeRate.Value*removal.WarehouseValue.Value, 2, MidpointRounding.AwayFromZero);
                        }
                    } else {
                        itemPriceTotal += removal.Value;
                    }
                }
                // Overwrites any ItemPrice the declaration item already had.
                item.CdsDeclarationItem.ItemPrice = itemPriceTotal;
                invoiceTotal += itemPriceTotal;
            }
            return invoiceTotal;
        }

        /// <summary>
        /// Returns the factor that turns an amount in warehouseCurrency into itemCurrency, treating
        /// each lookup Rate as units of that currency per GBP. The factor is 1 for matching codes,
        /// 1/rate when the item is in GBP, rate when the warehouse value is in GBP, and
        /// rate(item)/rate(warehouse) otherwise.
        /// </summary>
        private decimal? GetExchangeRate(string itemCurrency, string warehouseCurrency,
                                         IList<string> buildErrors, DateTime firstRemovalDateOfRemoval) {
            var identity = 1;
            if (itemCurrency == null) {
                buildErrors.Add("Could not determine currency of associated stock item");
                return null;
            }

            // This match ignores case, but the GBP checks below compare exactly, so a lower-case
            // "gbp" falls through to the cross-rate path.
            if (itemCurrency.Equals(warehouseCurrency, StringComparison.InvariantCultureIgnoreCase)) {
                return identity;
            }

            if (itemCurrency == "GBP") {
                var divisor = GetGbpExchangeRate(warehouseCurrency, buildErrors, firstRemovalDateOfRemoval);
                // A zero divisor means the lookup failed; returning null makes the caller leave
                // this removal out of the total.
                if (divisor != 0) {
                    return 1/divisor;
                }

                return null;
            }

            if (warehouseCurrency == "GBP") {
                return GetGbpExchangeRate(itemCurrency, buildErrors, firstRemovalDateOfRemoval);
            }

            // For an item in EUR at 1.20 and a warehouse value in USD at 1.25, the factor is
            // 1.20/1.25 = 0.96, so 100 USD becomes 96.00 EUR.
            var dividend = GetGbpExchangeRate(itemCurrency, buildErrors, firstRemovalDateOfRemoval);
            var divisor2 = GetGbpExchangeRate(warehouseCurrency, buildErrors, firstRemovalDateOfRemoval);
            if (divisor2 != 0) {
                return dividend/divisor2;
            }

            return null;
        }

        private Decimal GetGbpExchangeRate(string currency, IList<string> buildErrors, DateTime firstRemovalDateOfRemoval) {
            // The currency code is upper-cased and its single quotes are doubled; dates go in as
            // DateTime's current-culture string. Among the rates whose window covers the date,
            // with an empty ValidTo counting as still valid, the one with the latest ValidFrom
            // wins.
            var exchangeRateLookup =
                    m_LookupService.Lookup(typeof(IExchangeRateLookup),
                                           new SequoiaQuery(
                                                   $"CurrencyCode = '{currency.ToUpper().Replace("'", "''")}' AND ValidFrom <= '{firstRemovalDateOfRemoval}' AND (ValidTo IS NULL OR ValidTo >= '{firstRemovalDateOfRemoval}')"))
                                            .Cast<IExchangeRateLookup>().OrderByDescending(x => x.ValidFrom).FirstOrDefault();
            if (exchangeRateLookup == null) {
                buildErrors.Add($"Could not get exchange rate for {currency}");
            }

            // A missing rate is returned as 0, which GetExchangeRate reads as unavailable when it
            // is used as a divisor.
            if (exchangeRateLookup == null) {
                return 0;
            }

            return exchangeRateLookup.Rate;
        }
    }
}
