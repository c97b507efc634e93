/*
 * Restores and saves the agent summary view's height through the settings service, keyed by the
 * view's full type name plus the summary height setting name. Setting View loads the stored
 * height, so UserSettingService must be assigned first, as the constructor does.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public class AgentSummaryPresenter : IAgentSummaryPresenter
    {
        private IAgentSummaryView m_View;

        #region Properties

        public IAgentSummaryView View
        {
            get { return m_View; }
            private set {
                m_View = value;
                OnViewSet();
            }
        }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set
            {
                View.DataSource = value;
            }
        }

        protected ISettingsService UserSettingService { get; set; }
        #endregion

        public AgentSummaryPresenter(IAgentSummaryView view, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var height = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored value of zero or less leaves the view's own height unchanged.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            // Saves under the same key that OnViewSet reads. The cast requires the view to be a
            // WinForms Control.
            UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }
    }
}
