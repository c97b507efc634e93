using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService.ReportSettings
{
    /// <summary>
    /// Handles the display for the report specific printers.
    /// </summary>
    public interface IReportView
    {
        IReportViewPresenter Presenter { get; set; }

        /// <summary>
        /// Displays the supplied report specific printers.
        /// </summary>
        /// <param name="reportSpecificPrinters">Printers to display.</param>
        void DisplayReportSpecificPrinterSettings(
            Dictionary<string, PrinterSetting> reportSpecificPrinters);
    }
}
