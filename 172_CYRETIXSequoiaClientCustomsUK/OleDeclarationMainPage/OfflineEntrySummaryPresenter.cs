/*
 * Keeps the summary pane's height between sessions. Assigning the view applies a height saved in
 * the settings service, and HostClosed writes the current height back under the same key, which is
 * the view type's full name plus a fixed suffix. DataSource passes straight through to the view.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
    internal class OfflineEntrySummaryPresenter : IOfflineEntrySummaryPresenter
    {
        private IOfflineEntrySummaryView m_View;

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public IOfflineEntrySummaryView View
        {
            get { return m_View; }
            private set
            {
                m_View = value;
                OnViewSet();
            }
        }

        protected ISettingsService UserSettingService { get; private set; }

        public OfflineEntrySummaryPresenter(IOfflineEntrySummaryView view, ISettingsService userSettingService)
        {
            // Must be set before View, because the View setter reads the saved height through this
            // service.
            UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var heightStr =
                UserSettingService.GetValue<int>(View.GetType().FullName +
                                                 UserSettingConstants.SummaryWindowHeightName);
            // A stored value of zero or less leaves the view's own height unchanged.
            if (heightStr > 0)
            {
                m_View.Height = heightStr;
            }
        }

        public void HostClosed()
        {
            UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName,
                m_View.Height);
        }
    }
}
