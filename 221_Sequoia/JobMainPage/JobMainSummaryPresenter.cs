using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    // ReSharper disable once InconsistentNaming
    internal class JobMainSummaryPresenter : IJobMainSummaryPresenter
    {
        /// <summary>
        /// The IJobMainSummaryView view.
        /// </summary>
        private IJobMainSummaryView m_View;

        /// <summary>
        /// A property which gets/sets the IJobMainSummaryView view.
        /// </summary>
        public IJobMainSummaryView View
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

        /// <summary>
        /// A public property which gets/sets the data binding source based on the data fields to be displayed.
        /// </summary>
        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        public JobMainSummaryPresenter(IJobMainSummaryView view, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
        }

        /// <summary>
        /// Runs when the View is set.
        /// </summary>
        private void OnViewSet()
        {
            int height = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            UserSettingService.SetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, m_View.Height);
        }
    }
}
