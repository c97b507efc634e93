// Written for the build: the NCTS snap-in's application settings page, which its NctsGatewayNode hosts and no file of the first commit
// holds; the CNS snap-in's page (104, IApplicationSettingsUserControl.cs) for the same settings of the NCTS gateway (069), without the mailbox URI.
using CYRETIX.Sequoia.MmcFramework;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	public interface IApplicationSettingsUserControl : IPropertiesUserControl
	{
		void SetGatewayServiceManagementControl(Control control);
		void SetPasswordVerification(string password);
	}
}
