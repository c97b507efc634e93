using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Winforms.WindowsServiceControl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    /// <summary>
    /// The view of one service on the service control task: the service runner's controls and the button that makes
    /// the service's firewall exceptions.
    /// </summary>
    public class ServiceControllerView : WindowsServiceRunnerControl, IServiceControllerView
    {
        private readonly Button btnFirewall = new Button { Text = "Firewall", Left = 165, Top = 112 };
        private IServiceControllerPresenter m_Presenter;

        public ServiceControllerView()
        {
            Height = 140;
            Controls.Add(btnFirewall);
            btnFirewall.Click += delegate { m_Presenter.MakeFirewallException(); };
        }

        public void SetHostPresenter(IServiceControllerPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void DisableFirewallButton()
        {
            this.SafeInvokeAsync(() => btnFirewall.Enabled = false);
        }
    }
}
