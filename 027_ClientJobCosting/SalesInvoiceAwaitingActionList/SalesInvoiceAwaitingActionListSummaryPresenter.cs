/*
 * Restores and saves the height of the summary view for sales invoices awaiting action. The
 * constructor wires the view to this presenter before reading the stored height, and HostClosed
 * writes the current height back under the same key. That key is the view's runtime type full name
 * plus a shared constant. DataSource forwards the list, which the main page presenter sets to its
 * shared binding source.
 */
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList
{
    public class SalesInvoiceAwaitingActionListSummaryPresenter : ISalesInvoiceAwaitingActionListSummaryPresenter
    {
        private readonly ISettingsService m_SettingsService;
        private readonly ISalesInvoiceAwaitingActionListSummaryView m_View;

        public ISalesInvoiceAwaitingActionListSummaryView View
        {
            get { return m_View; }
        }
        
        public System.ComponentModel.IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public SalesInvoiceAwaitingActionListSummaryPresenter(ISalesInvoiceAwaitingActionListSummaryView view, ISettingsService settingsService)
        {
            m_View = view;
            m_SettingsService = settingsService;

            View.Presenter = this;
            SetupPresenter();
        }

        private void SetupPresenter()
        {
            int storedHeight = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // Zero or less means no usable height is stored, so the view keeps the height it was
            // built with.
            if (storedHeight > 0)
            {
                m_View.Height = storedHeight;
            }
        }

        public void HostClosed()
        {
            m_SettingsService.SetValue(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
        }
    }
}
