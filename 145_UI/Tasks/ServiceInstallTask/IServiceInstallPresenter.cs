/*
 * Service install presenter that sets accounts and firewall exceptions for all its services at
 * once.
 */
using System.ServiceProcess;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask
{

    public interface IServiceInstallPresenter : IInstallTask, INotifyPropertyChanged
    {
        void SetAllServiceAccounts();
        void MakeAllFirewallExceptions();
    }
}
