using System.Windows.Forms;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    /// <summary>
    /// Presenter for the printer configuration for the print service.
    /// </summary>
    public interface IPrintServiceConfigurationPresenter
    {
        /// <summary>
        /// Control for displaying printer configuration.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Gets the printer configurations from the print service configuration file
        /// supplied and returns the control to display the configuration.
        /// </summary>
        /// <param name="printServiceConfigurationFile">Print service configuration
        /// file to load printer configurations from.</param>
        /// <param name="reportUnityConfigFile">Report Unity configuration file to
        /// supply efi vs. non-efi printer addresses.</param>
        /// <returns>Control that displays printer configurations.</returns>
        Control ManageConfiguration(string printServiceConfigurationFile, string reportUnityConfigFile);

        /// <summary>
        /// Saves changes for all printer configurations.
        /// </summary>
        /// <returns>True if save succeeded.</returns>
        bool SaveChanges();

        /// <summary>
        /// Updates the default printer id.
        /// </summary>
        /// <param name="printerAddress">Printer to make the default printer.</param>
        /// <param name="copies">Default number of copies to set it to.</param>
        void UpdateDefaultPresenter(string printerAddress, int copies);
    }
}
