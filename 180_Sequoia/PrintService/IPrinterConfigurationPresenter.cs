using System.Windows.Forms;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    /// <summary>
    /// Presenter for printer configurations.
    /// </summary>
    public interface IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Control for displaying the configurations.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Printer address of the Sequoia default printer.
        /// </summary>
        PrinterSetting DefaultPrinter { get; }

        /// <summary>
        /// Gets the display name of the configuration tab.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Description text for the configuration tab.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Parses the supplied configuration.
        /// </summary>
        /// <param name="configurationSection">Configuration section to parse.</param>
        void ParseConfiguration(Configuration.PrinterSettingConfigurationSection configurationSection);

        /// <summary>
        /// Saves the printer settings into the supplied configuration.
        /// </summary>
        /// <param name="configurationToUpdate">Configuration to update.</param>
        void SaveChanges(Configuration.PrinterSettingConfigurationSection configurationToUpdate);

        /// <summary>
        /// Sets up the data binding for the view for this presenter.
        /// </summary>
        void SetupView();
    }
}
