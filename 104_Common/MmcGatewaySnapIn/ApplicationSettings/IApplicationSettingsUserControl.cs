/*
 * Settings page control that can host a service management control and take a password for
 * verification.
 */
using CYRETIX.Sequoia.MmcFramework;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	public interface IApplicationSettingsUserControl : IPropertiesUserControl
	{
		void SetGatewayServiceManagementControl(Control control);
		void SetPasswordVerification(string password);
	}
}
