/*
 * Presenter contract for the print configuration tab: an MMC-hosted presenter that also exposes
 * the typed user control it drives.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration.PrintConfiguration
{
	public interface IPrintConfigurationPresenter : CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedPresenter
	{
        IPrintConfigurationUserControl PrintConfigurationUserControl { get; }
	}
}
