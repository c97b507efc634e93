/*
 * Registers the user service with the Windows installer. The process installer runs it under the
 * NetworkService account, so no user name or password is given, and the service installer sets its
 * service name, display name and description.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.UserService
{
	[RunInstaller(true)]
	public class UserServiceHostInstaller : Installer
	{
		public UserServiceHostInstaller()
		{
			var process = new ServiceProcessInstaller
			{
				Account = ServiceAccount.NetworkService,
				Password = null,
				Username = null
			};

			var service = new ServiceInstaller
			{
				Description = @"Provides User information for CYRETIX Sequoia",
				ServiceName = @"asmusersvc",
				DisplayName = @"CYRETIX Sequoia User Service"
			};

			Installers.AddRange(new Installer[] { process, service });
		}
	}
}
