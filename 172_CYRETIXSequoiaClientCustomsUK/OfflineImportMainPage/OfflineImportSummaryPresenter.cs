/*
 * Links a summary view to this presenter, passes the bound data list through to that view, and
 * keeps the view's height between sessions in user settings. The height is stored under a key made
 * of the view type's full name plus a fixed suffix. It is read back when View is assigned and
 * written when HostClosed is called, so the host must call HostClosed when it closes for the
 * height to be kept.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;


namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage
{
    public class OfflineImportSummaryPresenter : IOfflineImportSummaryPresenter
    {
        #region Injected interfaces

        protected ISettingsService UserSettingService { get; private set; }

        #endregion

        #region private fields

        private IOfflineImportSummaryView m_View;

        #endregion

        #region IOfflineImportSummaryPresenter Members

        public IOfflineImportSummaryView View
        {
            get { return m_View; }
            set
            {
                m_View = value;
                OnViewSet();
            }
        }

        /// <summary>
        /// Reads and writes go straight to the current view, so View must be set before DataSource
        /// is used.
        /// </summary>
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

        #endregion

        #region constructors

        public OfflineImportSummaryPresenter(IOfflineImportSummaryView summaryView, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            // Assigns the field rather than the View property, so OnViewSet does not run here and
            // no stored height is applied at construction. The height is only restored when View
            // is assigned later.
            m_View = summaryView;
            View.Presenter = this;
        }

        #endregion


        #region private members

        /// <summary>
        /// Updates the UI once the view is set.
        /// </summary>
        private void OnViewSet()
        {
            int mainSplitterHeight = UserSettingService.GetValue<int>(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored value of zero or below is ignored, and the view keeps its present height.
            if (mainSplitterHeight > 0)
                m_View.Height = mainSplitterHeight;
        }

        public void HostClosed()
        {
            // Uses the same key that OnViewSet reads, so the next assignment of View restores this
            // height.
            UserSettingService.SetValue(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
        }

        #endregion
    }
}
