using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public interface IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Gets the view object associated with this presenter. Please note that views are stateless so are free to be garbage
        /// collected after they are disposed.
        /// </summary>
        Control View { get; }

        PrinterSetting DefaultPrinter { get; }

        string DisplayName { get; }

        string Description { get; }

        void ParseConfiguration(PrinterSettingConfigurationSection configurationSection);

        void SaveChanges(PrinterSettingConfigurationSection configurationToUpdate);

        void SetupView();
    }
}
