/*
 * Sets each item's StatisticalValue from its price, converting to GBP and apportioning ancillary
 * charges. Manage first recalculates every item when the entity's CreatedOn is still
 * DateTime.MinValue and an invoice currency is set. It then subscribes, so committing an item's
 * price or changing its price currency recalculates that item. With a nonzero invoice total, the
 * value is the item's share of the GBP invoice amount plus ancillary charges. Without one, the
 * item price alone is converted through StatisticalValueCalculator, or copied for GBP. Missing
 * rates or an absent invoice currency raise alerts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Calculators;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class StatisticalValueCalculationManager : IStatisticalValueCalculationManager
    {
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Set when the initial pass runs and never cleared. While true, apportioning computes the
        /// GBP invoice amount here instead of reading the view object's InvoiceAmountInGbp.
        /// </summary>
        private bool m_IsNewOrReplicatedDeclaration;
        /// <summary>
        /// Built on the same lookup service this class queries directly.
        /// </summary>
        private readonly StatisticalValueCalculator m_StatisticalValueCalculator;

        public StatisticalValueCalculationManager(IMessageBoxService messageBoxService, ISequoiaEntityLookupService lookupService)
        {
            m_MessageBoxService = messageBoxService;
            m_LookupService = lookupService;
            m_StatisticalValueCalculator = new StatisticalValueCalculator(m_LookupService);
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
                return;

            m_ViewObject = viewObject;
            // The initial pass runs before subscribing, so Manage performs the first calculation
            // itself rather than waiting for a price commit.
            SetStatValueForAllItems();

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void SetStatValueForAllItems()
        {
            // Only an entity whose CreatedOn is still DateTime.MinValue gets the bulk pass, and
            // only when an invoice currency exists to convert from.
            if (m_ViewObject.WrappedEntity.CreatedOn != DateTime.MinValue) return;
            if (String.IsNullOrEmpty(m_ViewObject.InvoiceCurrency)) return;

            m_IsNewOrReplicatedDeclaration = true;
            foreach (var item in m_ViewObject.Items)
            {
                item.StatisticalValue = null; // Clear stat value so that set + notify property changed will fire
                SetStatisticalValue(item);
            }
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While PauseManagerBindings is set on the declaration, no recalculation happens.
            if(m_ViewObject.PauseManagerBindings) return;

            if (e.PropertyName != nameof(CdsDeclarationItemViewObject.ItemPriceCommittedValue) &&
                e.PropertyName != nameof(CdsDeclarationItemViewObject.ItemPriceCurrency))
                return;

            var currentItem = (CdsDeclarationItemViewObject)sender;

            // With no invoice currency a price cannot be converted, so a priced item triggers an
            // alert and has both price fields cleared. ItemPrice is cleared first, so if clearing
            // the committed value raises this handler again, the HasValue check stops a second
            // alert.
            if (!String.IsNullOrEmpty(m_ViewObject.InvoiceCurrency))
            {
                SetStatisticalValue(currentItem);
            }
            else if (currentItem.ItemPrice.HasValue)
            {
                m_MessageBoxService.Alert(
                                             Resources.SetItemPriceCaption,
                                             Resources.SetItemPriceMessage,
                                             Resources.SetItemPriceExplanation);
                currentItem.ItemPrice = null;
                currentItem.ItemPriceCommittedValue = null;
            }
        }

        private void SetStatisticalValue(CdsDeclarationItemViewObject currentItem)
        {
            // A zero invoice total is handled like a missing one, so no share of a zero total is
            // attempted.
            if (m_ViewObject.InvoiceTotal.HasValue && m_ViewObject.InvoiceTotal.Value != decimal.Zero)
            {
                SetStatisticalValueWithInvoiceTotal(currentItem);
            }
            else
            {
                SetStatisticalValueWithNoInvoiceTotal(currentItem);
            }
        }

        private void SetStatisticalValueWithInvoiceTotal(CdsDeclarationItemViewObject currentItem)
        {
            // Without an item price there is nothing to apportion, and the current
            // StatisticalValue is kept.
            if (!currentItem.ItemPrice.HasValue) return;

            // This comparison is exact and case-sensitive, unlike the case-insensitive check in
            // CalculateInvoiceAmountInGbp.
            if (m_ViewObject.InvoiceCurrency != "GBP")
            {
                if (!m_ViewObject.ExchangeRate.HasValue)
                {
                    var exchangeRate = LookupExchangeRate(m_ViewObject.InvoiceCurrency);
                    // A missing or zero rate leaves StatisticalValue as it was; a missing rate has
                    // already raised an alert inside LookupExchangeRate.
                    if (!exchangeRate.HasValue || exchangeRate.Value == decimal.Zero) return;

                    currentItem.StatisticalValue = CalculateApportionedStatisticalValue(currentItem, exchangeRate.Value);
                }
                else
                {
                    currentItem.StatisticalValue = CalculateApportionedStatisticalValue(currentItem, m_ViewObject.ExchangeRate.Value);
                }
            }
            else if (m_ViewObject.InvoiceCurrency == "GBP")
            {
                currentItem.StatisticalValue = CalculateApportionedStatisticalValueInGbp(currentItem);
            }
        }

        private decimal? CalculateApportionedStatisticalValue(CdsDeclarationItemViewObject currentItem, decimal exchangeRate)
        {
            if (currentItem.ItemPrice == null)
                return null;

            // In initial-pass mode the GBP invoice amount is computed by this class; otherwise it
            // is read from the view object.
            var invoiceAmountInGbp = m_IsNewOrReplicatedDeclaration ? CalculateInvoiceAmountInGbp() : m_ViewObject.InvoiceAmountInGbp;

            if (!invoiceAmountInGbp.HasValue)
                return null;

            // Ancillary charges are added to the GBP amount before dividing by the rate. Example:
            // an invoice of 1200 at rate 1.2 gives 1000.00 GBP. An item priced 300 has share 300 /
            // 1000 = 0.3. With ancillary charges of 100, (1000 + 100) / 1.2 * 0.3 = 275.00 after
            // rounding to two places.
            var itemPriceAsPercentageOfInvoiceTotal = currentItem.ItemPrice.Value / invoiceAmountInGbp.Value;
            var invoiceAmountToInclude = m_ViewObject.AncillaryCharges == null ? invoiceAmountInGbp.Value : (m_ViewObject.AncillaryCharges.Value + invoiceAmountInGbp.Value);

            return Math.Round((invoiceAmountToInclude / exchangeRate) * itemPriceAsPercentageOfInvoiceTotal, 2, MidpointRounding.AwayFromZero);
        }

        private decimal? CalculateApportionedStatisticalValueInGbp(CdsDeclarationItemViewObject currentItem)
        {
            if (currentItem.ItemPrice == null)
                return null;

            var invoiceAmountInGbp = m_IsNewOrReplicatedDeclaration ? CalculateInvoiceAmountInGbp() : m_ViewObject.InvoiceAmountInGbp;

            if (!invoiceAmountInGbp.HasValue)
                return null;

            // Same apportioning without a rate. Example: invoice 1000, item 250 and ancillary
            // charges 40 give share 0.25 and 1040 * 0.25 = 260.00.
            var itemPriceAsPercentageOfInvoiceTotal = currentItem.ItemPrice.Value / invoiceAmountInGbp.Value;
            var invoiceAmountToInclude = m_ViewObject.AncillaryCharges == null ? invoiceAmountInGbp.Value : (m_ViewObject.AncillaryCharges.Value + invoiceAmountInGbp.Value);

            return Math.Round(invoiceAmountToInclude * itemPriceAsPercentageOfInvoiceTotal, 2, MidpointRounding.AwayFromZero);
        }

        private void SetStatisticalValueWithNoInvoiceTotal(CdsDeclarationItemViewObject currentItem)
        {
            // Without an invoice total, each item is converted on its own price: by the
            // declaration's rate if one is set, otherwise by a currency-based calculation. GBP
            // prices are copied unrounded.
            if (m_ViewObject.InvoiceCurrency != "GBP")
            {
                if (!m_ViewObject.ExchangeRate.HasValue)
                {
                    CalculateStatisticalValueUsingCurrency(currentItem);
                    return;
                }

                CalculateStatisticalValueUsingExchangeRate(currentItem, m_ViewObject.ExchangeRate.Value);
            }
            else if (m_ViewObject.InvoiceCurrency == "GBP")
            {
                currentItem.StatisticalValue = currentItem.ItemPrice;
            }
        }

        private void CalculateStatisticalValueUsingExchangeRate(CdsDeclarationItemViewObject currentItem, decimal viewObjectExchangeRate)
        {
            currentItem.StatisticalValue = currentItem.ItemPrice.HasValue
                 ? m_StatisticalValueCalculator.CalculateStatisticalValueByExchangeRate(viewObjectExchangeRate, currentItem.ItemPrice.Value)
                 : (decimal?)null;
        }

        private void CalculateStatisticalValueUsingCurrency(CdsDeclarationItemViewObject currentItem)
        {
            if (currentItem.ItemPrice.HasValue)
            {
                var result = m_StatisticalValueCalculator.CalculateStatisticalValue(m_ViewObject.InvoiceCurrency, currentItem.ItemPrice.Value);
                // A null ExchangeRateUsed is taken as an unknown currency: an alert is shown and
                // StatisticalValue is left unchanged.
                if (result.ExchangeRateUsed != null)
                {
                    currentItem.StatisticalValue = result.StatisticalValue;
                }
                else
                {
                    m_MessageBoxService.Alert(
                                                 Resources.InvalidCurrencyCaption,
                                                 Resources.InvalidCurrencyMessage,
                                                 Resources.InvalidCurrencyExplanation);
                }
            }
            else
            {
                // Clearing the value keeps a stale result from remaining after the price is
                // removed.
                currentItem.StatisticalValue = null;
            }
        }

        private decimal? LookupExchangeRate(string currencyCode)
        {
            // Uses today's date, not the creation date, and doubles single quotes in the currency
            // code. The dates are written using the current culture's default format.
            string predicate =
                String.Format(
                                 "CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')",
                                 currencyCode.ToUpper().Replace("'", "''"), DateTime.Now.Date, DateTime.Now.Date);
            var query = new SequoiaQuery(predicate);
            var results = m_LookupService.Lookup(typeof(IExchangeRateLookup), query);
            var exchangeRates = results.Cast<IExchangeRateLookup>();

            // The rate with the latest ValidFrom wins. If none is found, an alert is shown and
            // null is returned, so callers stop without setting a value.
            var exchangeRate = exchangeRates.OrderByDescending(x => x.ValidFrom).FirstOrDefault();
            if (exchangeRate == null)
            {
                m_MessageBoxService.Alert(
                    Resources.InvalidCurrencyCaption,
                    Resources.InvalidCurrencyMessage,
                    Resources.InvalidCurrencyExplanation);
                return null;
            }

            return exchangeRate.Rate;
        }

        private decimal? CalculateInvoiceAmountInGbp()
        {
            if (!m_ViewObject.InvoiceTotal.HasValue || string.IsNullOrEmpty(m_ViewObject.InvoiceCurrency))
            {
                return null;
            }

            if (m_ViewObject.InvoiceCurrency.Equals("GBP", StringComparison.CurrentCultureIgnoreCase))
            {
                return m_ViewObject.InvoiceTotal.Value;
            }

            // A declaration rate of zero gives null; without a declaration rate, one is looked up
            // for today. Example: a total of 500 at rate 0.8 gives 625.00.
            if (m_ViewObject.ExchangeRate.HasValue)
                return m_ViewObject.ExchangeRate.Value == decimal.Zero
                    ? (decimal?)null
                    : Math.Round(m_ViewObject.InvoiceTotal.Value / m_ViewObject.ExchangeRate.Value, 2, MidpointRounding.AwayFromZero);

          return CalculateInvoiceAmountInGbpUsingExchangeRateLookup(m_ViewObject.InvoiceTotal.Value);
        }

        private decimal? CalculateInvoiceAmountInGbpUsingExchangeRateLookup(decimal invoiceTotal)
        {
            var exchangeRate = LookupExchangeRate(m_ViewObject.InvoiceCurrency);
            // A null or zero rate yields null, which makes the apportioning methods return null.
            if (!exchangeRate.HasValue || exchangeRate == decimal.Zero) return null;

            return Math.Round(invoiceTotal / exchangeRate.Value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Detaches from the last managed declaration; does nothing if Manage never stored one.
        /// </summary>
        public void TearDown()
        {
            if (m_ViewObject == null)
                return;

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }
    }
}
