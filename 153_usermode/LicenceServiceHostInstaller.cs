/*
 * Describes the Windows service installation: a service named asmlicencesvc with its display name
 * and description, running under the NetworkService account, which needs no username or password.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.LicenceService
{
	[RunInstaller(true)]
	public class LicenceServiceHostInstaller : Installer
	{
		public LicenceServiceHostInstaller()
		{
			var spi = new ServiceProcessInstaller
			{
				Account = ServiceAccount.NetworkService,
				Password = null,
				Username = null
			};

		    const string displayName = "CYRETIX Sequoia Licence Service";

			var si = new ServiceInstaller
			{
				Description = "Provides Licence information for CYRETIX Sequoia",
				ServiceName = "asmlicencesvc",
				DisplayName = displayName
			};

			Installers.Add(spi);
			Installers.Add(si);
		}
	}
}
