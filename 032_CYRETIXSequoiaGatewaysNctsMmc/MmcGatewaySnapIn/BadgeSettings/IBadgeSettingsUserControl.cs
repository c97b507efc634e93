// Written for the build: the NCTS snap-in's badge settings view interface, which BadgeSettingsPresenter calls and no file of the
// first commit holds; as the CNS snap-in's (104).
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.BadgeSettings
{
	public interface IBadgeSettingsUserControl : IPropertiesUserControl
	{
		void SetPasswordVerification(string password);
		void SetBadgeFieldsEnabled(bool enabled);
	}
}
