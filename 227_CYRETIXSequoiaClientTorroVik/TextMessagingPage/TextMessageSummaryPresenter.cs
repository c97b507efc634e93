/*
 * Keeps the summary pane's height in user settings, keyed by the view's full type name plus a
 * height constant. The height is read when the view is assigned and written back in HostClosed.
 * DataSource passes straight through to the view.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Interface.Constants;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class TextMessageSummaryPresenter : ITextMessageSummaryPresenter
    {
        private ITextMessageSummaryView m_View;

        public ITextMessageSummaryView View
        {
            get { return m_View; }
            private set
            {
                m_View = value;
                // Assigning the view reads the settings at once, so UserSettingService must
                // already be set, as the constructor arranges.
                OnViewSet();
            }
        }

        public IBindingList DataSource
        {
            get { return View.DataSource; }
            set { View.DataSource = value; }
        }

        protected ISettingsService UserSettingService { get; set; }

        public TextMessageSummaryPresenter(ITextMessageSummaryView view, ISettingsService userSettingService)
        {
            UserSettingService = userSettingService;
            View = view;
            View.Presenter = this;
        }

        private void OnViewSet()
        {
            var height = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);
            // A stored value of 0 or less leaves the view's own height unchanged.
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
