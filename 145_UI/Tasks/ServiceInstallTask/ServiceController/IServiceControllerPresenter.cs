/*
 * Presenter for one embedded service: it is set up with that service's information, refreshes its
 * status, and reports whether a firewall exception was made.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    public interface IServiceControllerPresenter
    {
        object View { get; }

        IEmbeddedServiceInformation ServiceInformation { get; }

        void SetupPresenter(IEmbeddedServiceInformation serviceInformation);

        void UpdateServiceStatus();

        bool MakeFirewallException();
    }
}
