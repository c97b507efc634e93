/*
 * Manages the summary pane and remembers its height between sessions in user settings. The key is
 * the view's full type name followed by a height suffix. The height is restored when the view is
 * assigned in the constructor and saved again when the host closes, and DataSource simply passes
 * through to the view.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.ConsolidationMainPage
{
    public class ConsolidationMainSummaryPresenter : IConsolidationMainSummaryPresenter, INotifyWindowClosed
    {
        private IConsolidationMainSummaryView m_View;
        private readonly ISettingsService m_UserSettingService;

        public IBindingList DataSource 
        { 
            get
            {
                return View.DataSource;
            }
            set
            {
                View.DataSource = value;
            }
        }

        public IConsolidationMainSummaryView View 
        {
            get
            {
                return m_View;
            }
            private set
            {
                m_View = value;
                // Every assignment of View reapplies the saved height straight away.
                OnViewSet();
            }
        }

        public ConsolidationMainSummaryPresenter(IUnityContainer unityContainer, ISettingsService userSettingService)
        {
            m_UserSettingService = userSettingService;
            View = unityContainer.SafeResolve<IConsolidationMainSummaryView>("view://consolidationSummaryView/exports");
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            int windowHeight = m_UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored height of zero or less leaves the view at its own height, so only a
            // positive saved value is applied.
            if (windowHeight > 0)
            {
                m_View.Height = windowHeight;
            }
        }

        public void HostClosed()
        {
            // The view is cast to a WinForms Control to read its current height. The saved value
            // is what OnViewSet restores the next time the view is created.
            m_UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((System.Windows.Forms.Control)m_View).Height);
        }
    }
}
