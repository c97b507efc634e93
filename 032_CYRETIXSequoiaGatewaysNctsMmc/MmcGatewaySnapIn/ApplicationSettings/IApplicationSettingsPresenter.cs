// Written for the build: the NCTS snap-in's application settings page, which its NctsGatewayNode hosts and no file of the first commit
// holds; the CNS snap-in's page (104, IApplicationSettingsPresenter.cs) for the same settings of the NCTS gateway (069), without the mailbox URI.
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;

namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	public interface IApplicationSettingsPresenter : IMmcHostedPresenter
	{
		IApplicationSettingsUserControl ApplicationSettingsUserControl { get; }

		NctsGatewaySettings NctsGatewaySettings { get; }
		BindingSource BindingSource { get; }
	}
}
