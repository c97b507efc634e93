using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace CYRETIX.Sequoia.CustomsTariffService
{
	#region Using Directives

	#endregion

	[RunInstaller(true)]
	public class CustomsTariffServiceHostInstaller : Installer
	{
		#region Constructors

		/// <summary>
		///     Inheritor's constructor shall add a ServiceInstaller for each service incorporated into the service process.
		///     The inheritor must also configure the ServiceProcessInstaller, and add both the ServiceInstaller and the
		///     ServiceProcessInstaller to the Installers collection
		/// </summary>
		public CustomsTariffServiceHostInstaller()
		{
			var serviceProcessInstaller = new ServiceProcessInstaller
				{
					Account = ServiceAccount.NetworkService, Password = null, Username = null
				};

			var serviceInstaller = new ServiceInstaller
				{
					Description = "Custom Tariff for CYRETIX Sequoia",
					ServiceName = "asmtariffsvc",
					DisplayName = "CYRETIX Sequoia Customs Tariff Service"
				};

			Installers.AddRange(new Installer[] {
			                          	serviceProcessInstaller,
			                          	serviceInstaller
			                          });
		}

		#endregion
	}
}
