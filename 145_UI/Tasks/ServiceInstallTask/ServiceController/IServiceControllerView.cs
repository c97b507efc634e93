/*
 * Service runner control that also takes its host presenter and can disable its firewall button.
 */
using CYRETIX.Common.Winforms.WindowsServiceControl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    public interface IServiceControllerView : IWindowsServiceRunnerControl
    {
        void SetHostPresenter(IServiceControllerPresenter presenter);

        void DisableFirewallButton();
    }
}
