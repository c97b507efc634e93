/*
 * Carries the report name and destination printer for the Printed event; both are set once in the
 * constructor, are read-only to consumers, and the class is marked serializable.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    [Serializable]
    public class PrintedEventArgs : EventArgs
    {
        public PrintedEventArgs(string report, string destinationPrinter)
        {
            DestinationPrinter = destinationPrinter;
            Report = report;
        }

        #region Properties

        public string Report { get; private set; }

        public string DestinationPrinter { get; private set; }

        #endregion
    }
}
