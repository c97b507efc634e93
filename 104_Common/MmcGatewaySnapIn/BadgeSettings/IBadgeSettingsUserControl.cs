/*
 * Badge settings page control that takes a password for verification and can enable or disable its
 * badge fields.
 */
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.BadgeSettings
{
	public interface IBadgeSettingsUserControl : IPropertiesUserControl
	{
		void SetPasswordVerification(string password);
		void SetBadgeFieldsEnabled(bool enabled);
	}
}
