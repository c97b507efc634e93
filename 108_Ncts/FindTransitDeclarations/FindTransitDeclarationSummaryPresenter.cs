/*
 * Shows the search results in a summary pane and remembers the pane's height for each user. The
 * view's DataSource is passed straight through, so it shares the grid's BindingSource. Assigning
 * the view restores the saved height, under a settings key made from the view type's full name
 * plus a constant. HostClosed writes the current height back under that same key.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    public class FindTransitDeclarationSummaryPresenter : IFindTransitDeclarationSummaryPresenter
    {
        private readonly ISettingsService m_UserSettingService;

        private IFindTransitDeclarationSummaryView m_View;

        public IFindTransitDeclarationSummaryView View
        {
            get
            {
                return m_View;
            }
            private set
            {
                m_View = value;
                // Setting the view applies the saved height at once, so the constructor's
                // assignment sizes the pane before the view gets its presenter.
                OnViewSet();
            }
        }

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
        
        public FindTransitDeclarationSummaryPresenter(IFindTransitDeclarationSummaryView view,
            ISettingsService userSettingsService)
        {
            m_UserSettingService = userSettingsService;
            View = view;
            View.Presenter = this;
        }

        public void HostClosed()
        {
            m_UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
        }

        private void OnViewSet()
        {
            var height = m_UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored height of 0 or less falls back to 195; a stored 240 is used as it is.
            m_View.Height = (height > 0) ? height : 195;
        }

    }
}
