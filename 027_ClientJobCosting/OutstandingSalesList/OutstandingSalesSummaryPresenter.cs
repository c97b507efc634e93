/*
 * A presenter for the outstanding sales summary panel. It passes the data source straight through
 * to the view and remembers the panel's height in user settings. The settings key is the view's
 * full type name plus a shared suffix. The constructor links the view back to this presenter, then
 * restores any saved height; HostClosed writes the current height under the same key.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingSalesList
{
    public class OutstandingSalesSummaryPresenter : IOutstandingSalesSummaryPresenter
    {
        private readonly ISettingsService m_SettingsService;
        private readonly IOutstandingSalesSummaryView m_View;

        public IOutstandingSalesSummaryView View
        {
            get { return m_View; }
        }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        public OutstandingSalesSummaryPresenter(ISettingsService settingsService, IOutstandingSalesSummaryView view)
        {
            m_SettingsService = settingsService;
            m_View = view;
            View.Presenter = this;
            SetupPresenter();
        }

        private void SetupPresenter()
        {
            // Only a positive stored value is applied; otherwise the view keeps its current
            // height.
            var height = m_SettingsService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            // Reads the height through a cast to Control, so the view must be a Control or this
            // throws InvalidCastException. The key matches the one in SetupPresenter, so the value
            // saved here is restored next time.
            m_SettingsService.SetValue<int>(m_View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control) m_View).Height);
        }
    }
}
