using System;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Reporting.PrintService {
  /// <summary>
  /// Represents a queued report for printing.
  /// </summary>
  [Serializable]
  internal class QueuedReport : IQueuedReport {
    // ReSharper disable FieldCanBeMadeReadOnly.Local
    // ReSharper disable UnusedMember.Local
    private Guid m_Id;
    // ReSharper restore FieldCanBeMadeReadOnly.Local
    // ReSharper restore UnusedMember.Local

    //we need to set members when constructed to check unit tests.
    private QueuedReport() {
    }

    /// <summary>
    /// Creates the specified report to print.
    /// </summary>
    /// <param name="reportToPrint">The report to print.</param>
    /// <param name="destinationPrinter">The destination printer.</param>
    /// <returns>An instance of the <see cref="QueuedReport"/> class.</returns>
    public static IQueuedReport Create(IReportPrinter reportToPrint, IPrinter destinationPrinter) {
      return new QueuedReport {
        Report = reportToPrint,
        Printer = destinationPrinter,
        QueuedAt = DateTime.Now,
        m_Id = Guid.NewGuid()
      };
    }

    /// <summary>
    /// Gets the printer.
    /// </summary>
    /// <value>The printer.</value>
    public IPrinter Printer { get; private set; }

    /// <summary>
    /// Gets the report.
    /// </summary>
    /// <value>The report.</value>
    public IReportPrinter Report { get; private set; }

    /// <summary>
    ///   Gets the queued at.
    /// </summary>
    /// <value>The queued at.</value>
    public DateTime QueuedAt { get; private set; }
  }
}
