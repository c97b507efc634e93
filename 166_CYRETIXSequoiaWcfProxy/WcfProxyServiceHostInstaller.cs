/*
 * An installer that registers the process as a Windows service under the built-in NetworkService
 * account, with its service name, display name and description.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.WcfProxy
{
	[RunInstaller(true)]
	public class WcfProxyServiceHostInstaller : Installer
	{
		public WcfProxyServiceHostInstaller()
		{
			var processInstaller = new ServiceProcessInstaller();
			processInstaller.Account = ServiceAccount.NetworkService;
			// A built-in account needs no credentials, so both are left null.
			processInstaller.Password = null;
			processInstaller.Username = null;
			var serviceInstaller = new ServiceInstaller
			{
				Description = "Single port access to Sequoia Services",
				ServiceName = "asmwcfproxysvc",
				DisplayName = "CYRETIX Sequoia WCF Proxy Service"
			};
			Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
		}
	}
}
