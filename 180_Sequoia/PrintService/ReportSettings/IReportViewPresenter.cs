namespace CYRETIX.Sequoia.Common.Configuration.PrintService.ReportSettings
{
    /// <summary>
    /// Presenter for managing report specific printer configurations.
    /// </summary>
    public interface IReportViewPresenter : IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Removes the report specific printer from the configuration.
        /// </summary>
        /// <param name="printerSetting">PrinterSetting to be removed.</param>
        void RemoveReportSpecificPrinter(PrinterSetting printerSetting);

        /// <summary>
        /// Adds a new report specific printer.
        /// </summary>
        void AddReportSpecificPrinter();
    }
}
