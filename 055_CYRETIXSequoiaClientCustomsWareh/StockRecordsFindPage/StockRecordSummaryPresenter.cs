/*
 * Restores and saves a summary view's height as a user setting keyed by the view's full type name
 * plus a fixed suffix, and passes the bound list straight through to the view. Assigning View
 * reads the stored height, and HostClosed writes the current height back.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
    public class StockRecordSummaryPresenter : IStockRecordSummaryPresenter
    {
        private readonly Client.Interface.Services.ISettingsService m_SettingsService;
        private IStockRecordSummaryView m_View;

        public IStockRecordSummaryView View
        {
            get
            {
                return m_View;
            }
            set
            {
                m_View = value;
                // Every assignment of View reloads the stored height for the new view's type.
                OnViewSet();
            }
        }

        public System.ComponentModel.IBindingList DataSource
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

        public StockRecordSummaryPresenter(IStockRecordSummaryView view,
                                           Client.Interface.Services.ISettingsService settingsService)
        {
            // The settings service must be assigned before View, because the View setter reads
            // settings at once.
            m_SettingsService = settingsService;

            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var heightSetting = m_SettingsService.GetValue<int>(View.GetType().FullName +
                                                                Interface.Constants.UserSettingConstants.SummaryWindowHeightName);

            // A stored value of 0 or less, such as when no height has been saved, keeps the view's
            // own height.
            if (heightSetting > 0)
            {
                m_View.Height = heightSetting;
            }
        }

        public void HostClosed()
        {
            // Saves under the same key that OnViewSet reads, so the next view of this type opens
            // at this height.
            m_SettingsService.SetValue<int>(m_View.GetType().FullName +
                                            CYRETIX.Sequoia.Client.Interface.Constants.UserSettingConstants.SummaryWindowHeightName,
                                            m_View.Height);
        }
    }
}
