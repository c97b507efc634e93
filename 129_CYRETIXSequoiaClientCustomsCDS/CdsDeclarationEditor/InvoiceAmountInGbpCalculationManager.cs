/*
 * Keeps the declaration's InvoiceAmountInGbp in step with its invoice total, currency and exchange
 * rate. Manage computes the amount once using a rate dated at the declaration's creation. It then
 * subscribes, so later changes to any of those three properties recompute the amount with today's
 * rate. GBP invoices copy the total; other currencies divide by the declaration's own rate or, if
 * it has none, by a looked-up rate, rounding to two places. TearDown detaches the handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class InvoiceAmountInGbpCalculationManager : IInvoiceAmountInGbpCalculationManager
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        private CdsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Holds the last non-GBP result before it is copied onto the view object; the GBP and
        /// missing-input paths do not update it.
        /// </summary>
        private decimal? m_InvoiceAmountInGbp;

        public InvoiceAmountInGbpCalculationManager(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
                return;

            if (viewObject.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"))
                return;

            m_ViewObject = viewObject;
            CalculateInvoiceAmountInGbp(false);

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(CdsDeclarationViewObject.InvoiceCurrency) &&
                e.PropertyName != nameof(CdsDeclarationViewObject.InvoiceTotal) &&
                e.PropertyName != nameof(CdsDeclarationViewObject.ExchangeRate))
                return;

            // InvoiceAmountInGbp is not one of the names above, so writing it during the
            // recalculation does not retrigger this handler.
            CalculateInvoiceAmountInGbp(true);
        }

        private void CalculateInvoiceAmountInGbp(bool reactingToPropertyChanged)
        {
            // A missing total or currency clears the amount rather than leaving a stale value.
            if (!m_ViewObject.InvoiceTotal.HasValue || string.IsNullOrEmpty(m_ViewObject.InvoiceCurrency))
            {
                m_ViewObject.InvoiceAmountInGbp = null;
                return;
            }

            // The currency match ignores case, so "gbp" also takes this branch.
            if (m_ViewObject.InvoiceCurrency.Equals("GBP", StringComparison.CurrentCultureIgnoreCase))
            {
                m_ViewObject.InvoiceAmountInGbp = m_ViewObject.InvoiceTotal.Value;
            }
            else
            {
                if (!m_ViewObject.ExchangeRate.HasValue)
                {
                    var exchangeRate = LookupExchangeRate(m_ViewObject.InvoiceCurrency, reactingToPropertyChanged);

                    // A zero rate, which is what a failed lookup returns, yields null instead of
                    // dividing by zero. Example: a total of 1000 at rate 1.25 gives 800.00; at
                    // rate 1.2 it gives 833.333…, rounded to 833.33.
                    m_InvoiceAmountInGbp = exchangeRate != decimal.Zero
                                               ? Math.Round(m_ViewObject.InvoiceTotal.Value / exchangeRate, 2, MidpointRounding.AwayFromZero)
                                               : (decimal?)null;
                }
                else
                {
                    m_InvoiceAmountInGbp = m_ViewObject.ExchangeRate.Value != decimal.Zero
                                               ? Math.Round(m_ViewObject.InvoiceTotal.Value / m_ViewObject.ExchangeRate.Value, 2, MidpointRounding.AwayFromZero)
                                               : (decimal?)null;
                }
                m_ViewObject.InvoiceAmountInGbp = m_InvoiceAmountInGbp;
            }
        }

        private decimal LookupExchangeRate(string currencyCode, bool reactingToPropertyChanged)
        {
            DateTime effectiveDate;
            // On the first calculation the creation date is used; a missing entity or a CreatedOn
            // of DateTime.MinValue falls back to today.
            if (reactingToPropertyChanged)
                effectiveDate = DateTime.Now.Date; // Not looking up on the CreatedOn date because we want to use the latest exchange rate
            else
                effectiveDate = m_ViewObject?.WrappedEntity?.CreatedOn.Date is { } createdOn && createdOn != DateTime.MinValue ? createdOn : DateTime.Now.Date; // Looking up on the CreatedOn date to ensure a replicated declaration uses the same InvoiceAmountInGbp value
            // The currency code is upper-cased and its single quotes are doubled before being
            // placed in the query text. The dates are written using the current culture's default
            // DateTime format.
            string predicate =
               $"CurrencyCode = '{currencyCode.ToUpper().Replace("'", "''")}' AND ValidFrom <= '{effectiveDate}' AND (ValidTo IS NULL OR ValidTo >= '{effectiveDate}')";
                        var query = new SequoiaQuery(predicate);

            var exchangeRates = m_LookupService.Lookup(typeof(IExchangeRateLookup), query).Cast<IExchangeRateLookup>();

            // Among rates valid on the date, the one with the latest ValidFrom wins. No match
            // returns zero, which the caller turns into null.
            var exchangeRate = exchangeRates.OrderByDescending(x => x.ValidFrom).FirstOrDefault();
            return exchangeRate?.Rate ?? decimal.Zero;
        }

        public void TearDown()
        {
            if (m_ViewObject == null)
                return;

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }
    }
}
