/*
 * Restores and saves the height of the purchase invoice summary view between sessions. The
 * constructor links the view back to this presenter and then reads a stored height from the
 * settings service. HostClosed writes the current height back under the same key. That key is the
 * view's runtime type full name joined with a shared constant, so each concrete view class keeps
 * its own height. DataSource only passes the bound list through to the view.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Data.Contracts;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList
{
    public class PurchaseInvoiceSummaryPresenter : IPurchaseInvoiceSummaryPresenter
    {
        private readonly ISettingsService m_SettingsService;
        private readonly IPurchaseInvoiceSummaryView m_View;

        public IPurchaseInvoiceSummaryView View
        {
            get { return m_View; }
        }
        
        public System.ComponentModel.IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public PurchaseInvoiceSummaryPresenter(IPurchaseInvoiceSummaryView view, ISettingsService settingsService)
        {
            m_SettingsService = settingsService;
            m_View = view;
            View.Presenter = this;
            SetupPresenter();
            
        }

        private void SetupPresenter()
        {
            int storedHeight = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored value of zero or less is ignored, which leaves the height the view was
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
