/*
 * Installs the host as a Windows service running under NetworkService, with the service name,
 * display name and description set here.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.DeclarationBuilderService
{
	/// <summary>
	/// RunInstaller(true) lets installation tools discover and run this installer.
	/// </summary>
	[RunInstaller(true)]
	public class DeclarationBuilderServiceHostInstaller : Installer
	{
		public DeclarationBuilderServiceHostInstaller()
		{
			var processInstaller = new ServiceProcessInstaller
			{
				Account = ServiceAccount.NetworkService,
				Password = null,
				Username = null
			};

			var serviceInstaller = new ServiceInstaller
			{
				Description = "Builds Declarations for CYRETIX Sequoia",
				ServiceName = "asmdeclnbuildsvc",
				DisplayName = "CYRETIX Sequoia Declaration Builder Service"
			};

			Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
		}
	}
}
