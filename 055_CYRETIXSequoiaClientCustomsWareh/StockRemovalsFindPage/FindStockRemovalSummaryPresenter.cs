/*
 * Keeps the summary view's height in the settings service, keyed by the view's runtime type name
 * plus a fixed suffix. Setting the view restores the saved height, and HostClosed saves the
 * current height.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.Constants;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class FindStockRemovalSummaryPresenter : IFindStockRemovalSummaryPresenter
    {
        public IFindStockRemovalSummaryView View
        {
            get
            {
                return m_View;
            }
            set
            {
                m_View = value;
                // Any later assignment of View also reapplies the saved height, not just the
                // constructor's.
                this.OnViewSet();
            }
        }

        public IBindingList DataSource
        {
            get
            {
                // The presenter holds no list of its own and reads and writes the view's.
                return this.View.DataSource;
            }
            set
            {
                this.View.DataSource = value;
            }
        }

        #region fields and constructor
        private readonly ISettingsService m_SettingsService;
        private IFindStockRemovalSummaryView m_View;

        public FindStockRemovalSummaryPresenter(IFindStockRemovalSummaryView view, ISettingsService settingsService)
        {
            // This must come before the View assignment, because the View setter reads from the
            // settings service.
            this.m_SettingsService = settingsService;
            this.View = view;
            this.View.Presenter = this;
        }
        #endregion //fields and constructor

        private void OnViewSet()
        {
            var windowHeight =
                this.m_SettingsService.GetValue<int>(
                    this.View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);

            // A stored value of zero or less leaves the view's own height unchanged.
            if (windowHeight > 0)
            {
                m_View.Height = windowHeight;
            }
        }

        public void HostClosed()
        {
            // The key matches the one OnViewSet reads. The cast throws if the view is not a
            // Control.
            this.m_SettingsService.SetValue<int>(
                this.m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName,
                ((Control)this.m_View).Height);
        }
    }
}
