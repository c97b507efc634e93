/*
 * Keeps the DEP summary pane in step with the list and remembers its height per user. The view's
 * height is restored from the settings service as soon as the view is assigned and is saved back
 * when the host closes. The data source is passed straight through to the view.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Export.DepMainPage
{
    internal class DepMainSummaryPresenter : IDepMainSummaryPresenter
    {
        private IDepMainSummaryView m_View;

        public IDepMainSummaryView View
        {
            get { return m_View; }
            // Assigning the view always restores its saved height, so UserSettingService must be
            // set before this setter runs.
            private set
            {
                m_View = value;
                OnViewSet();
            }
        }

        protected ISettingsService UserSettingService { get; set; }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set
            {
                View.DataSource = value;
            }
        }

        public DepMainSummaryPresenter(IDepMainSummaryView view, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            // The setting key is the view type's full name followed by a fixed suffix; a stored
            // value of zero or less leaves the view's current height unchanged.
            int savedSummaryWindowHeight = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            if (savedSummaryWindowHeight > 0)
            {
                m_View.Height = savedSummaryWindowHeight;
            }
        }

        public void HostClosed()
        {
            // Saves under the same key that OnViewSet reads; the view is cast to Control to read
            // its height.
            UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }
    }
}
