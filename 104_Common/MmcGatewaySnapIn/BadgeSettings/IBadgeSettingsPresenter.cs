/*
 * Contract for the MMC-hosted badge settings presenter: its control, settings and binding source,
 * plus adding or removing a chief role.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.BadgeSettings
{
	public interface IBadgeSettingsPresenter : IMmcHostedPresenter
	{
		IBadgeSettingsUserControl BadgeSettingsUserControl { get; }

		CnsGatewaySettings CnsGatewaySettings { get; }
		BindingSource BindingSource { get; }

		void AddNewChiefRole();
		void RemoveCurrentChiefRole();
	}
}
