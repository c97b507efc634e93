/*
 * Manages the summary pane under the removal list. It passes the shared binding list straight
 * through to its view and keeps the pane's height as a per-user setting. The height is read once
 * when the presenter is built and written back when the host window closes. Both use a key made
 * from the view's full type name plus a fixed suffix, so different summary view types keep
 * separate heights.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public class ExternalRemovalDataSummaryPresenter : IExternalRemovalDataSummaryPresenter
    {
        private readonly ISettingsService m_SettingsService;
        private readonly IExternalRemovalDataSummaryView m_View;

        public IExternalRemovalDataSummaryView View
        {
            get { return m_View; }
        }

        /// <summary>
        /// Gets and sets the data source directly on the summary.
        /// </summary>
        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        /// <summary>
        /// Initialise new instance of <see cref="ExternalRemovalDataSummaryPresenter"/>.
        /// </summary>
        /// <param name="view">The <see cref="IExternalRemovalDataSummaryView"/> to control.</param>
        /// <param name="settingsService">The <see cref="ISettingsService"/> to persist user settings.</param>
        public ExternalRemovalDataSummaryPresenter(IExternalRemovalDataSummaryView view, ISettingsService settingsService)
        {
            m_View = view;
            m_SettingsService = settingsService;
            // The view is linked back to this presenter before setup reads the stored height.
            View.Presenter = this;

            SetupPresenter();
        }

        private void SetupPresenter()
        {
            var windowHeight = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // Only a positive stored height is applied; zero or a negative value leaves the view's
            // own height.
            if (windowHeight > 0)
            {
                m_View.Height = windowHeight;
            }
        }

        public void HostClosed()
        {
            m_SettingsService.SetValue<int>(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
        }
    }
}
