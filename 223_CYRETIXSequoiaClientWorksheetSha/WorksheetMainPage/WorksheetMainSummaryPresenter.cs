/*
 * Keeps a worksheet summary view's height between sessions: it restores the height from settings
 * when a view is assigned and saves it when the host window closes, under the view's full type
 * name plus a fixed suffix.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using Composite.WinForms.Views;
    using Interface.Constants;

    public class WorksheetMainSummaryPresenter : IWorksheetMainSummaryPresenter, INotifyWindowClosed
    {
        readonly ISettingsService m_Settings;
        IWorksheetSummaryView m_View;

        public WorksheetMainSummaryPresenter(IWorksheetSummaryView view, ISettingsService settings)
        {
            // Settings must be stored before View is assigned, because the View setter reads them
            // to restore the height.
            m_Settings = settings;

            View = view;
            View.Presenter = this;
        }

        public void HostClosed()
        {
            // The view must derive from Control for this cast; the key matches the one OnViewSet
            // reads.
            m_Settings.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);

            m_View.HostClosed();
        }

        public IBindingList DataSource
        {
            get { return View.DataSource; }

            set { View.DataSource = value; }
        }

        public IWorksheetSummaryView View
        {
            get { return m_View; }

            set
            {
                m_View = value;

                OnViewSet();
            }
        }

        void OnViewSet()
        {
            var height = m_Settings.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);

            // A stored height of zero or less leaves the view's own height unchanged.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }
    }
}
