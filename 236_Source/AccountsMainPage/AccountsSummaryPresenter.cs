/*
 * Hosts the accounts summary view and keeps its height across sessions in user settings, under a
 * key made of the view's full type name plus a fixed suffix. The height is read when the
 * constructor assigns the view and written back in HostClosed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public class AccountsSummaryPresenter : IAccountsSummaryPresenter
    {
        private IAccountsSummaryView m_View;

        public IAccountsSummaryView View
        {
            get
            {
                return m_View;
            }

            // Assigning the view triggers OnViewSet, so UserSettingService must be set before it,
            // as the constructor does.
            private set
            {
                m_View = value;
                OnViewSet();
            }
        }

        protected ISettingsService UserSettingService { get; set; }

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

        public AccountsSummaryPresenter(IAccountsSummaryView view, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;

            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            int windowHeight = UserSettingService.GetValue<int>(View.GetType().FullName +
                UserSettingConstants.SummaryWindowHeightName);

            // A stored height of zero or less leaves the view's own height in place.
            if (windowHeight > 0)
            {
                m_View.Height = windowHeight;
            }
        }

        /// <summary>
        /// Casts the view to Control to read its height, so the view must be a WinForms control.
        /// </summary>
        public void HostClosed()
        {
            UserSettingService.SetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName,
                ((Control)m_View).Height);
        }
    }
}
