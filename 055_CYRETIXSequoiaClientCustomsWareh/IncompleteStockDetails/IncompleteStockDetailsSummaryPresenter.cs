using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails
{
    public class IncompleteStockDetailsSummaryPresenter : IIncompleteStockDetailsSummaryPresenter
    {
        private readonly ISettingsService m_SettingsService;
        private IIncompleteStockDetailsSummaryView m_View;

        /// <summary>
        /// The view bound to the presenter
        /// </summary>
        public IIncompleteStockDetailsSummaryView View
        {
            get { return m_View; }
            set { m_View = value; OnViewSet(); }
        }

        /// <summary>
        /// Retrieves the Data Source from the View to enable save from the Host.
        /// <para>When using binding inheritance, the View needs to be set before the Binding Source can be retrieved.</para>
        /// </summary>
        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        /// <summary>
        /// Unity constructor
        /// </summary>
        /// <param name="view">View to bind to</param>
        /// <param name="settingsService">Persists the summary height between sessions</param>
        public IncompleteStockDetailsSummaryPresenter(IIncompleteStockDetailsSummaryView view, ISettingsService settingsService)
        {
            m_SettingsService = settingsService;
            View = view;
            View.Presenter = this;
        }

        /// <summary>
        /// Load the persisted settings into the View
        /// </summary>
        private void OnViewSet()
        {
            var vSummaryHeight = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            if (vSummaryHeight > 0)
            {
                m_View.Height = vSummaryHeight;
            }
        }

        /// <summary>
        /// Persist the current value of the View's settings
        /// </summary>
        public void HostClosed()
        {
            m_SettingsService.SetValue(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((System.Windows.Forms.Control)m_View).Height);
        }
    }
}
