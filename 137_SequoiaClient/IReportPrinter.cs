using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    /// <summary>
    /// describes a report printer instance for performing printing of a report instance.
    /// </summary>
    public interface IReportPrinter
    {
        /// <summary>
        /// produce a print job for this report on the provided printer.  It is up to the caller to call print().
        /// </summary>
        /// <param name="printJob">the printer configuration to use when printing</param>
        /// <param name="printerToUse">the printer to print the report on</param>
        void Print(IPrintJob printJob, IPrinter printerToUse);

        string[] ReportOutput { get; set; }
        CYRETIX.Sequoia.Common.Domain.Entities.PrintService.IReportData ReferenceData { get; set; }
    }
}
