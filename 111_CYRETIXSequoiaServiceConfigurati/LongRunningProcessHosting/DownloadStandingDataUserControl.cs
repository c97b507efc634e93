/*
 * Provides the standing-data download panel. The designer wires the button's Click to
 * OnButtonClick, which hands off to the presenter, and ToggleButton lets the presenter enable or
 * disable that button.
 */
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Configuration.PanelHost;

    public partial class DownloadStandingDataUserControl : UserControl, IMmcHostedView, IDownloadStandingDataUserControl
    {
        private readonly IDownloadStandingDataPresenter m_Presenter;


        public IMmcHostedPresenter Presenter
        {
            get { return m_Presenter; }
        }

        public DownloadStandingDataUserControl(IDownloadStandingDataPresenter presenter)
        {
            // The presenter is stored before InitializeComponent, so it is already set when the
            // designer code wires the click handler.
            m_Presenter = presenter;
            InitializeComponent();
        }

        public void ToggleButton(bool enabled)
        {
            btnStartDownload.Enabled = enabled;
        }

        private void OnButtonClick(object sender, System.EventArgs e)
        {
            m_Presenter.BeginDownload();
        }
    }
}
