/*
 * Fills one summary view object from the selected charge line so the bound view can show its
 * charge code, accrual, actual cost, sale and invoice details. The constructor creates that object
 * and hands it to the view once; each SetBindingSource call resets it and then refills it in
 * place. Fields come in order: descriptions, cost, sale, then invoices, and each step that finds
 * its source null is skipped and leaves those fields at their reset values.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public class JobCostingChargeSummaryPresenter : IJobCostingChargeSummaryPresenter
    {
        /// <summary>
        /// The same instance stays bound to the view for the presenter's lifetime, so updates reach
        /// the view only by changing its properties.
        /// </summary>
        private readonly JobCostingInvoiceSummaryViewObject m_SummaryViewObject;

        #region IJobCostingChargeSummaryPresenter Members

        public IJobCostingChargeSummaryView View { get; }

        public JobCostingChargeSummaryPresenter(IJobCostingChargeSummaryView summaryView)
        {
            View = summaryView;
            m_SummaryViewObject = new JobCostingInvoiceSummaryViewObject();
            View.SetDataSource(m_SummaryViewObject);
        }

        public void SetBindingSource(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            // Resetting first means a null charge line, or one without an accrual, sale or
            // invoice, does not keep showing the previous line's values.
            m_SummaryViewObject.ResetValues();

            if (chargeLineViewObject == null)
            {
                return;
            }

            // If the wrapped entity is not an IChargeLine this is null, and the null-conditional
            // guards below leave only the invoice fields to be filled.
            IChargeLine wrappedChargeLine = chargeLineViewObject.WrappedEntity as IChargeLine;

            m_SummaryViewObject.ChargeCodeDescription = wrappedChargeLine?.ChargeCode?.Description;
            m_SummaryViewObject.AccrualStatus = wrappedChargeLine?.Accrual?.AccrualStatus?.Description;

            SetCostValues(wrappedChargeLine);
            SetSaleValues(wrappedChargeLine);
            SetInvoiceValues(chargeLineViewObject);
        }

        private void SetInvoiceValues(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            // The purchase check does not return, so the sales invoice fields are still set when
            // no purchase invoice exists.
            if (chargeLineViewObject.AssociatedPurchaseInvoice != null)
            {
                m_SummaryViewObject.PurchaseInvoiceNumber = chargeLineViewObject.AssociatedPurchaseInvoice.InvoiceNumber;
                m_SummaryViewObject.InternalReference = chargeLineViewObject.AssociatedPurchaseInvoice.InternalReference;
                m_SummaryViewObject.ActualCostExchangeRate =
                    chargeLineViewObject.AssociatedPurchaseInvoice.ExchangeRate;
            }

            if (chargeLineViewObject.AssociatedSalesInvoice == null)
            {
                return;
            }

            m_SummaryViewObject.SalesInvoiceNumber = chargeLineViewObject.AssociatedSalesInvoice.InvoiceNumber;
            m_SummaryViewObject.SalesInvoiceDate = chargeLineViewObject.AssociatedSalesInvoice.TaxDate;
            m_SummaryViewObject.SaleInvoicee = chargeLineViewObject.AssociatedSalesInvoice.InvoiceeName;
        }

        private void SetSaleValues(IChargeLine wrappedChargeLine)
        {
            if (wrappedChargeLine?.Sale == null)
            {
                return;
            }

            m_SummaryViewObject.SaleVatAmount = wrappedChargeLine.Sale.VatAmount;
            m_SummaryViewObject.SaleStatus = wrappedChargeLine.Sale.SaleStatus?.Description;
        }

        private void SetCostValues(IChargeLine wrappedChargeLine)
        {
            // This one guard covers a missing line, accrual or actual cost; the VAT and currency
            // codes below still use ?. and become null on their own.
            if (wrappedChargeLine?.Accrual?.ActualCost == null)
            {
                return;
            }

            m_SummaryViewObject.ActualCostStatus = wrappedChargeLine.Accrual.ActualCost.ActualCostStatus?.Description;

            m_SummaryViewObject.ActualCostVatCode = wrappedChargeLine.Accrual.ActualCost.ActualVat?.Code;

            m_SummaryViewObject.ActualCostCurrencyCode = wrappedChargeLine.Accrual.ActualCost.ActualCurrency?.Code;

            m_SummaryViewObject.ActualCostAmount = wrappedChargeLine.Accrual.ActualCost.Amount;

            m_SummaryViewObject.ActualCostGbpAmount = wrappedChargeLine.Accrual.ActualCost.GbpAmount;

            m_SummaryViewObject.ActualCostVatAmount = wrappedChargeLine.Accrual.ActualCost.VatAmount;
        }

        #endregion
    }
}
