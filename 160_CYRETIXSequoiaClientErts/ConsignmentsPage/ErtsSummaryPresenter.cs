/*
 * Restores a summary view's height from user settings when the view is attached, and saves its
 * current height when the host closes; the setting key is the view's runtime type name plus a
 * constant, so each view type keeps its own height.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
    public class ErtsSummaryPresenter : IErtsSummaryPresenter
    {
        private IErtsSummaryView m_View;
        public IErtsSummaryView View 
        { 
            get
            {
                return m_View;
            }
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
            set { View.DataSource = value; }
        }

        public ErtsSummaryPresenter(IErtsSummaryView view, ISettingsService userSettingService)
        {
            // This must be assigned before View, because the View setter calls OnViewSet, which
            // reads this service.
            UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var height = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A value of zero or less is not applied, so the view keeps its own height.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            // The cast requires the view to be a Control; otherwise it throws
            // InvalidCastException.
            UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }
    }
}
