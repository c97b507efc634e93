using System;

namespace CYRETIX.Sequoia.Reporting.PrintService {
  /// <summary>
  /// Event args for when a new print job arrives.
  /// </summary>
  public class PrintJobArrivedEventArgs : EventArgs {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintJobArrivedEventArgs"/> class.
    /// </summary>
    /// <param name="printerName">Name of the printer.</param>
    public PrintJobArrivedEventArgs(string printerName) {
      PrinterName = printerName;
    }

    /// <summary>
    /// Gets the name of the printer.
    /// </summary>
    /// <value>The name of the printer.</value>
    public string PrinterName { get; private set; }
  }
}
