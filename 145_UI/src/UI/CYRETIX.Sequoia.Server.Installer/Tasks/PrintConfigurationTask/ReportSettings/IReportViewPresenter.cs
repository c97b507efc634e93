/*
 * Report presenter that adds or removes report-specific printers; removing takes the setting
 * itself.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.ReportSettings
{
    public interface IReportViewPresenter : IPrinterConfigurationPresenter
    {
        void RemoveReportSpecificPrinter(PrinterSetting printerSetting);

        void AddReportSpecificPrinter();
    }
}
