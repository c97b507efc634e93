/*
 * Presents the summary pane of the road import consolidation page. It resolves its view from the
 * container by name, and setting the View property applies a stored height read from user
 * settings. HostClosed writes the view's current height back under the same key, which is built
 * from the view type's full name plus a fixed suffix. DataSource only forwards to the view, and
 * the main page presenter sets it to the list's shared binding source.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationMainPage
{
    public class RoadImportConsolidationMainSummaryPresenter : IConsolidationMainSummaryPresenter
    {
        private IConsolidationMainSummaryView m_View;
        private readonly ISettingsService m_UserSettingService;

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public IConsolidationMainSummaryView View
        {
            get { return m_View; }
            // Every assignment reapplies the saved height through OnViewSet.
            private set
            {
                m_View = value;
                OnViewSet();
            }
        }

        public RoadImportConsolidationMainSummaryPresenter(IUnityContainer unityContainer, ISettingsService userSettingService)
        {
            m_UserSettingService = userSettingService;
            View = unityContainer.SafeResolve<IConsolidationMainSummaryView>("view://consolidationSummaryView/importRoad");
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            // This key must match the one built in HostClosed, or the saved height would not be
            // read back.
            var viewHeight = m_UserSettingService.GetValue<int>(View.GetType().FullName+UserSettingConstants.SummaryWindowHeightName);
            // Only a positive stored value is applied; zero or a negative value leaves the view at
            // the height it already has.
            if (viewHeight > 0)
            {
                m_View.Height = viewHeight;
            }
        }

        public void HostClosed()
        {
            // Reads the height through the Control cast, so the resolved view must be a WinForms
            // control.
            m_UserSettingService.SetValue(View.GetType().FullName+UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }
    }
}
