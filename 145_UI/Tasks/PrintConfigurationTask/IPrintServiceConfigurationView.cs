/*
 * Print configuration view: binds to a BindingSource, shows the default printer, validates its
 * input, and hosts or clears subordinate WinForms controls, each with a name and description.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Configuration.PrintService;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
	public interface IPrintServiceConfigurationView
	{
		void SetupBindings(BindingSource viewBindingSource);

		void SetPresenter(IPrintServiceConfigurationPresenter presenter);

		void SetSequoiaDefaultPrinter(PrinterSetting defaultPrinter);

        bool Validate();

        void DisableControls(bool isDisabled);

        void HostSubordinateView(Control view, string displayName, string description);

        void ClearSubordinateViews();
    }
}
