using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    /// <summary>
    /// this defines the services that must be supported by any IPrintJob.
    /// </summary>
    public interface IPrintJob : IDisposable
    {
        PrinterSettings PrintSettings { get; }

        /// <summary>
        /// complete the processing associated with this print job.
        /// </summary>
        /// <param name="reportToPrint">the report instance being printed</param>
        /// <param name="printerToUse">the printer to print the report on</param>
        void Print(IReportPrinter reportToPrint, IPrinter printerToUse);

        /// <summary>
        /// Override for the alternate Print scenario, where no report to print is provided, just a list of pre-rendered
        /// pages to print.
        /// </summary>
        /// <remarks>Backwards compatibility</remarks>
        void Print(IList<string> pages, IReportPrinter reportToPrint);

        void Print(IList<Image> pages, IReportPrinter reportToPrint, IPrinter printerToUse);

        void Create(IPrinter destinationPrinter);
    }
}
