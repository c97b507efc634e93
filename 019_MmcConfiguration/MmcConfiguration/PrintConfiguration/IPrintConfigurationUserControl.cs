/*
 * View contract that lets the presenter place whichever control it built into the tab's host area.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration.PrintConfiguration
{
	public interface IPrintConfigurationUserControl : IPropertiesUserControl
	{
        void SetPrintConfiguration( Control control );
	}
}
