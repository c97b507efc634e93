/*
 * Print service presenter: Setup takes a root directory and install type, SaveChanges reports
 * success, and the default printer address and copy count can be updated.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public interface IPrintServiceConfigurationPresenter
    {
	    bool SaveChanges();

        void UpdateDefaultPresenter(string printerAddress, int copies);

        void DisableControls(bool isDisabled);

	    void SetView(IPrintServiceConfigurationView view);

	    bool Setup(string rootCyretixDirectory, InstallType installationType);
    }
}
