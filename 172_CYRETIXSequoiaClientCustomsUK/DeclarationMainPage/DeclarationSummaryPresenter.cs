/*
 * Keeps the declaration summary pane's height across sessions by saving and restoring it through
 * the settings service. The settings key is the view's runtime type full name followed by
 * UserSettingConstants.SummaryWindowHeightName. Setting View restores any saved height, and
 * HostClosed writes the current height back. DataSource reads and writes straight through to the
 * view.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Interface.Constants;
    using CYRETIX.Sequoia.Client.Interface.Services;

    /// <summary>
    /// Presenter class for the Declaration Summary.
    /// Manages user interaction with the view.
    /// </summary>
    internal class DeclarationSummaryPresenter : IDeclarationSummaryPresenter
    {
        private IDeclarationSummaryView m_View;

        public IDeclarationSummaryView View
        {
            get
            {
                return m_View;
            }
            private set
            {
                m_View = value;

                // Runs every time the view is assigned, so the saved height is applied as soon as
                // the view is attached.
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

        public DeclarationSummaryPresenter(IDeclarationSummaryView view, ISettingsService userSettingService)
        {
            // Must be assigned before View, because the View setter calls OnViewSet, which reads
            // the saved height from this service.
            UserSettingService = userSettingService;

            View = view;

            View.Presenter = this;
        }

        /// <summary>
        /// Tasks to do after setting the view
        /// </summary>
        private void OnViewSet()
        {
            var height = UserSettingService.GetValue<int>(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName);

            // Only a positive stored height is applied; zero or a negative value leaves the view
            // at its own height.
            if (height > 0)
            {
                m_View.Height = height;
            }
        }

        public void HostClosed()
        {
            // Casts the view to Control to read its height, so a view that is not a Control throws
            // InvalidCastException when the host closes.
            UserSettingService.SetValue(View.GetType().FullName + UserSettingConstants.SummaryWindowHeightName, ((Control)m_View).Height);
        }
    }
}
