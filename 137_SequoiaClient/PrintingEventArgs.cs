/*
 * Carries the report name, destination printer and author for the Printing event, all set once at
 * construction.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    [Serializable]
    public class PrintingEventArgs : EventArgs
    {
        public PrintingEventArgs(string report, string destinationPrinter, string author)
        {
            DestinationPrinter = destinationPrinter;
            Report = report;
            // Stamped with local time when the args are built, which OnPrinting does just before
            // the job prints.
            StartedPrintingAt = DateTime.Now;
            Author = author;
        }

        #region Properties

        public string Author { get; private set; }

        public string DestinationPrinter { get; private set; }

        public string Report { get; private set; }

        public DateTime StartedPrintingAt { get; private set; }

        #endregion
    }
}
