/*
 * Report printer view that shows report-specific printer settings keyed by string.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.ReportSettings
{
    public interface IReportView
    {
        IReportViewPresenter Presenter { get; set; }

        void DisplayReportSpecificPrinterSettings(Dictionary<string, PrinterSetting> reportSpecificPrinters);
    }
}
