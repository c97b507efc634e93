/*
 * Presents the accruals summary panel and keeps its height per user. Construction links the view
 * to this presenter and restores a stored height, HostClosed saves the current height, and
 * DataSource passes straight through to the view.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList
{
    public class OutstandingAccrualsSummaryPresenter : IOutstandingAccrualsSummaryPresenter
    {
        private readonly IOutstandingAccrualsSummaryView m_View;
        private readonly ISettingsService m_SettingsService;

        public OutstandingAccrualsSummaryPresenter(IOutstandingAccrualsSummaryView view, ISettingsService settingsService)
        {
            m_SettingsService = settingsService;
            m_View = view;
            View.Presenter = this;
            SetupPresenter();
        }

        private void SetupPresenter()
        {
            // The settings key is the view's full type name plus a fixed suffix, so each view type
            // keeps its own height.
            var summaryWindowHeight = m_SettingsService.GetValue<int>(View.GetType().FullName +
                CYRETIX.Sequoia.Client.Interface.Constants.UserSettingConstants.SummaryWindowHeightName);

            // Only a positive stored value is applied; zero or a negative value leaves the height
            // set in the view's designer.
            if (summaryWindowHeight > 0)
                m_View.Height = summaryWindowHeight;
        }


        public IOutstandingAccrualsSummaryView View
        {
            get { return m_View; }
        }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set
            {
                View.DataSource = value;
            }
        }

        public void HostClosed()
        {
            m_SettingsService.SetValue(m_View.GetType().FullName + CYRETIX.Sequoia.Client.Interface.Constants.UserSettingConstants.SummaryWindowHeightName,
                    m_View.Height);
        }
    }
}
