// Written for the build: the NCTS snap-in's badge settings presenter interface, which BadgeSettingsUserControl calls and no file of
// the first commit holds; laid out as the CNS snap-in's (104), with the members the NCTS control calls.
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.BadgeSettings
{
	public interface IBadgeSettingsPresenter : IMmcHostedPresenter
	{
		IBadgeSettingsUserControl BadgeSettingsUserControl { get; }

		NctsGatewaySettings NctsGatewaySettings { get; }
		BindingSource BindingSource { get; }

		void AddNewChiefRole();
		void RemoveCurrentBadge();
	}
}
