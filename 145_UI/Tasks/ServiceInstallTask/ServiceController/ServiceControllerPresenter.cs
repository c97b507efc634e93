/*
 * Ties one installed service's view to a WindowsServiceRunnerPresenter, which handles status and
 * account, and adds firewall rules for the service's program through the netsh invoker. The
 * constructor registers the presenter with its view. SetupPresenter must run before
 * UpdateServiceStatus or MakeFirewallException, because it stores the service information and
 * creates the runner that both of them use.
 */
using System;
using System.IO;
using CYRETIX.Common.Winforms.WindowsServiceControl;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask.ServiceController
{
    /// <summary>
    /// Controls one installed service (status, start / stop, startup mode and account, through the service runner of
    /// CYRETIX.Common.Winforms) and makes its firewall exceptions.
    /// </summary>
    public class ServiceControllerPresenter : IServiceControllerPresenter
    {
        private readonly IServiceControllerView m_View;
        private readonly INetShInvoker m_NetShInvoker;
        private WindowsServiceRunnerPresenter m_ServiceRunner;

        public ServiceControllerPresenter(IServiceControllerView view, INetShInvoker netShInvoker)
        {
            m_View = view;
            m_NetShInvoker = netShInvoker;
            m_View.SetHostPresenter(this);
        }

        public object View
        {
            get { return m_View; }
        }

        public IEmbeddedServiceInformation ServiceInformation { get; private set; }

        public void SetupPresenter(IEmbeddedServiceInformation serviceInformation)
        {
            ServiceInformation = serviceInformation;
            // The same view is passed to the runner, so the runner drives the view's inherited
            // service controls.
            m_ServiceRunner = new WindowsServiceRunnerPresenter(serviceInformation.ServiceName, serviceInformation.DisplayName, m_View, null, new ServiceAccountController());
        }

        public void UpdateServiceStatus()
        {
            m_ServiceRunner.RefreshServiceControlStatus();
            m_ServiceRunner.UpdateServiceAccountName();
        }

        public bool MakeFirewallException()
        {
            // the service's program below the server directory (the installer's parent directory), as the service install sub task finds it
            var serverDirectory = Directory.GetParent(Path.GetDirectoryName(typeof(ServiceControllerPresenter).Assembly.Location)).FullName;
            // For example, with the assembly in C:\Server\Installer, FileLocation "Bin" and
            // FileName "Svc.exe", the path is C:\Server\Bin\Svc.exe.
            var filePath = Path.Combine(Path.Combine(serverDirectory, ServiceInformation.FileLocation), ServiceInformation.FileName);
            var exceptionName = string.Format("CYRETIX {0}", ServiceInformation.DisplayName);
            // With &&, the outbound rule is tried only after the inbound rule is added; if the
            // outbound add fails, the inbound rule stays, false is returned and the button stays
            // enabled.
            var made = m_NetShInvoker.AddFirewallInboundException(exceptionName, filePath) && m_NetShInvoker.AddFirewallOutboundException(exceptionName, filePath);
            if (made)
            {
                m_View.DisableFirewallButton();
            }
            return made;
        }
    }
}
