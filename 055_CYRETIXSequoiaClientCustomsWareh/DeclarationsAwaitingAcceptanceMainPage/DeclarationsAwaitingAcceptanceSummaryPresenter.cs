/*
 * Restores and saves a summary view's height through a settings service, keyed by the view's
 * runtime type name plus a constant suffix. Assigning View reads the stored height and applies it;
 * HostClosed writes the current height back. The constructor stores the settings service before
 * assigning View, because the setter reads settings at once.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage
{
    public class DeclarationsAwaitingAcceptanceSummaryPresenter : IDeclarationsAwaitingAcceptanceSummaryPresenter
    {
        private readonly ISettingsService m_SettingsService;

        private IDeclarationsAwaitingAcceptanceSummaryView m_View;
        public IDeclarationsAwaitingAcceptanceSummaryView View
        {
            get { return m_View; }
            set
            {
                m_View = value;
                OnViewSet();
            }
        }

        public IBindingList DataSource
        {
            get
            {
                // Data is held by the view, so View must be assigned before this is used.
                return View.DataSource;
            }
            set
            {
                View.DataSource = value;
            }
        }

        public DeclarationsAwaitingAcceptanceSummaryPresenter(
            IDeclarationsAwaitingAcceptanceSummaryView view,
            ISettingsService settingsService)
        {
            m_SettingsService = settingsService;
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var height = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A zero or negative stored value leaves the view's own height in place.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            // The view must be a Control, or this cast throws InvalidCastException.
            m_SettingsService.SetValue(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }
    }
}
