/*
 * Contract for the MMC-hosted application settings presenter: it exposes its page control, the
 * gateway settings object and the binding source over it.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;

namespace CYRETIX.Sequoia.Gateways.Cns.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	public interface IApplicationSettingsPresenter : IMmcHostedPresenter
	{
		IApplicationSettingsUserControl ApplicationSettingsUserControl { get; }

		CnsGatewaySettings CnsGatewaySettings { get; }
		BindingSource BindingSource { get; }
	}
}
