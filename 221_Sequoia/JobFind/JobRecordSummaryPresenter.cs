/*
 * Presents the job summary pane by passing the shared binding list straight through to its view,
 * and it keeps the view's height in user settings under a key formed from the view type's full
 * name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Job.JobFind
{
    public class JobRecordSummaryPresenter : IJobRecordSummaryPresenter
    {
        #region services
        private readonly ISettingsService m_UserSettingService;
        #endregion

        #region Fields
        private IJobRecordSummaryView m_View;
        #endregion

        #region Properties

        public IJobRecordSummaryView View
        {
            get
            {
                return m_View;
            }
            private set
            {
                m_View = value;
                // Setting View always restores the saved height, so this must happen before the
                // view is shown.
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
        #endregion

        #region Constructors

        public JobRecordSummaryPresenter(IJobRecordSummaryView view, ISettingsService userSettingService)
        {
            m_UserSettingService = userSettingService;
            // Assigned through the property so that OnViewSet runs; the settings service is stored
            // first because OnViewSet reads from it.
            View = view;

            View.Presenter = this;
        }
        #endregion

        #region Public Methods

        public void HostClosed()
        {
            // Saved on close under the same key that OnViewSet reads.
            m_UserSettingService.SetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }

        private void OnViewSet()
        {
            int height = m_UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored value of zero or below, such as an unset setting that reads as 0, falls
            // back to 100.
            m_View.Height = height > 0 ? height : 100;
        }
        #endregion
    }
}
