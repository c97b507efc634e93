/*
 * Keeps the summary view's height across sessions. Assigning View reads a stored height from the
 * settings service and applies it, and HostClosed writes the current height back. Both use the
 * same key: the view type's full name followed by the summary-height constant.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    public class GoodsOnHandSummaryPresenter : IGoodsOnHandSummaryPresenter
    {
        private IGoodsOnHandSummaryView m_View;
        public IGoodsOnHandSummaryView View
        {
            get { return m_View; }
            set
            {
                m_View = value;
                OnViewSet();
            }
        }

        protected ISettingsService UserSettingService { get; private set; }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public GoodsOnHandSummaryPresenter(IGoodsOnHandSummaryView view, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            // UserSettingService must be assigned before View, because the View setter runs
            // OnViewSet, which reads the setting at once.
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var height = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);

            // A stored value of zero or less leaves the view at its designer height.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
        }
    }
}
