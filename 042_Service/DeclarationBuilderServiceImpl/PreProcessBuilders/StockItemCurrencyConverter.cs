/*
 * Puts the stock items of a stock removal into one currency before a declaration is built. When
 * the items' currencies differ, each non-GBP item has its two warehouse values divided by the
 * exchange rate picked for its currency, and its currency is replaced with the GBP lookup.
 * CheckAndConvertBasedOnExchangeRate calls ConvertValuesToGbp for each item, which calls
 * GetLatestExchangeRate. Rate problems are thrown as InvalidOperationException and become build
 * errors on the response. Items are changed in place, so items converted before a failure keep
 * their converted values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.PreProcessBuilders
{
    public class StockItemCurrencyConverter : IStockItemCurrencyConverter
    {
        #region private fields

        private readonly ISequoiaEntityLookupService m_LookupService;

        #endregion

        #region public members

        public StockItemCurrencyConverter(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Returns true when nothing needs converting or every conversion succeeds. It returns
        /// false only after adding a message to BuildErrors, which is created if null.
        /// </summary>
        public bool CheckAndConvertBasedOnExchangeRate
            (IDeclarationBuilderInformation builderInformation, IBuildDeclarationResponse buildDeclarationResponse)
        {
            // If the removal data is null, return true as we don't need to do any checking
            if (builderInformation.StockRemovalData == null || builderInformation.StockRemovalData.StockHeader == null)
            {
                return true;
            }

            var firstStockItem = builderInformation.StockRemovalData.StockHeader.StockItems.FirstOrDefault();
            // This will never be null as there is default validation that requires at least 1 individual line
            if (firstStockItem == null)
            {
                return true;
            }

            #region Check for other items with the same currency

            Logger.Debug(x => x.Message(@"Checking if all Stock Items have Currency {0}", firstStockItem.Currency.Code));
            // A case-insensitive match on the first item's code. Items all in EUR pass here
            // unconverted. EUR plus GBP items go on, and only the EUR items are converted.
            if (builderInformation.StockRemovalData.StockHeader.StockItems.All
                 (stockItem => stockItem.Currency.Code.Equals(firstStockItem.Currency.Code, StringComparison.InvariantCultureIgnoreCase)))
            {
                // If all the items have the same currency we don't need to convert so return true
                return true;
            }

            #endregion

            #region Convert Stock Items to GBP values

            Logger.Debug(x => x.Message(@"Converting all Stock Items to use GBP"));
            // Materialized so the GBP filter runs against the original currencies before the loop
            // replaces any of them.
            var stockItems = builderInformation.StockRemovalData.StockHeader.StockItems
                .Where(x => !x.Currency.Code.Equals("GBP", StringComparison.InvariantCultureIgnoreCase))
                .ToArray();
            try
            {
                foreach (var stockRecordItem in stockItems)
                {
                    ConvertValuesToGbp(stockRecordItem);
                }
                return true;
            }
            catch (InvalidOperationException ioEx)
            {
                // These messages come from GetLatestExchangeRate, already formatted with the
                // currency code and lot number, so they go to the response unchanged.
                if (buildDeclarationResponse.BuildErrors == null)
                {
                    buildDeclarationResponse.BuildErrors = new List<string>();
                }
                buildDeclarationResponse.BuildErrors.Add(ioEx.Message);
                return false;
            }
            catch (Exception unexpectedException)
            {
                // Any other failure is logged with its details, while the response gets only a
                // fixed resource message.
                Logger.Warn(x => x.Message(@"Unexpected exception occurred while converting Stock Item values")
                                  .Exception(unexpectedException));
                if (buildDeclarationResponse.BuildErrors == null)
                {
                    buildDeclarationResponse.BuildErrors = new List<string>();
                }
                buildDeclarationResponse.BuildErrors.Add(Properties.Resources.UnexpectedErrorWhileConvertingStockItemValuesErrorMessage);
                return false;
            }

            #endregion
        }

        #endregion

        #region private methods and properties

        /// <summary>
        /// A single static logger, named after the declaring type, shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private void ConvertValuesToGbp(IStockRecordItem stockRecordItem)
        {
            // Builds a lot label used only in log and error text: item number 42 gives
            // "L00000042". PadLeft only pads, so numbers longer than eight digits stay whole.
            var stockLotNumber = @"L" + stockRecordItem.ItemNumber.ToString(CultureInfo.CurrentCulture).PadLeft(8, '0');
            var exchangeRate = GetLatestExchangeRate(stockRecordItem.Currency.Code.ToUpper(), stockLotNumber);
            Logger.Debug(x => x.Message(@"Converting values for Stock Item [{0}]: Currency is [{1}] and Exchange Rate [{2}]",
                                                         stockLotNumber, stockRecordItem.Currency.Code, exchangeRate));
            Logger.Debug(x => x.Message(@"Original Value into Warehouse for Stock Item [{0}]: {1}", stockLotNumber, stockRecordItem.ValueIntoWarehouse));
            Logger.Debug(x => x.Message(@"Original Value Remaining for Stock Item [{0}]: {1}", stockLotNumber, stockRecordItem.ValueRemaining));
            // Dividing treats the rate as units of the item's currency per pound: 120 at rate 1.2
            // gives 100. A zero rate was already rejected, so this cannot divide by zero.
            stockRecordItem.ValueIntoWarehouse /= exchangeRate;
            stockRecordItem.ValueRemaining /= exchangeRate;
            Logger.Debug(x => x.Message(@"Setting Currency for Stock Item [{0}] to GBP", stockLotNumber));
            Logger.Debug(x => x.Message(@"Converted Value into Warehouse for Stock Item [{0}]: {1}", stockLotNumber, stockRecordItem.ValueIntoWarehouse));
            Logger.Debug(x => x.Message(@"Converted Value Remaining for Stock Item [{0}]: {1}", stockLotNumber, stockRecordItem.ValueRemaining));
            // Looked up for each converted item; the lookup result replaces the item's currency
            // object.
            stockRecordItem.Currency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", "GBP");
        }

        /// <summary>
        /// Rates whose ValidTo is missing, DateTime.MinValue or later than now are kept. Rates that
        /// have already started sort first, because false orders before true, and the newest
        /// ValidFrom wins among them. A rate starting next week is chosen only when no started rate
        /// is left. It throws InvalidOperationException when no rates exist, when none pass the
        /// filter, or when the chosen rate is zero.
        /// </summary>
        private decimal GetLatestExchangeRate(string currencyCode, string stockLotNumber)
        {
            // First get all exchange rates that match the currency code
            var exchangeRateEntities = m_LookupService.Lookup(typeof(IExchangeRateLookup),
                new SequoiaQuery(string.Format(@"CurrencyCode = '{0}'", currencyCode))).ToArray();
            // If there are no exchange rates or none have been effective at or after the current date then they aren't valid
            if (!exchangeRateEntities.Any())
            {
                throw new InvalidOperationException(string.Format(Properties.Resources.MissingExchangeRateForStockItemErrorMessage,
                    currencyCode, stockLotNumber));
            }
            var validExchangeRate = exchangeRateEntities.Cast<IExchangeRateLookup>().Where
                (exchangeRate => exchangeRate.ValidTo.HasValue && !exchangeRate.ValidTo.Value.Equals(DateTime.MinValue)
                    ? exchangeRate.ValidTo.Value > DateTime.Now : true)
                .OrderBy(exchangeRate => exchangeRate.ValidFrom > DateTime.Now)
                .ThenByDescending(exchangeRate => exchangeRate.ValidFrom)
                .FirstOrDefault();
            if (validExchangeRate == null)
            {
                throw new InvalidOperationException(string.Format(Properties.Resources.NoValidExchangeRateForStockItemErrorMessage,
                    currencyCode, stockLotNumber));
            }
            // Checked because the rate is the divisor in ConvertValuesToGbp.
            if (validExchangeRate.Rate == decimal.Zero)
            {
                throw new InvalidOperationException(string.Format(Properties.Resources.ExchangeRateIsZeroForStockItemErrorMessage,
                    currencyCode, stockLotNumber));
            }
            return validExchangeRate.Rate;
        }

        #endregion
    }
}
