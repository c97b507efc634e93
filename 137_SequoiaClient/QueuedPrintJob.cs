using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Reporting.PrintService {
  /// <summary>
  /// Represents a print report that is currently being processed.
  /// </summary>
  [DataContract]
  public class QueuedPrintJob : IQueuedPrintJob {
    private QueuedPrintJob() {
    }

    /// <summary>
    /// Creates the specified a print job.
    /// </summary>
    /// <param name="representedReport">The represented report.</param>
    /// <param name="queuedTime">The queued Time.</param>
    public static QueuedPrintJob Create(IReportPrinter representedReport, DateTime queuedTime) {
      return new QueuedPrintJob {
        JobName = representedReport.ReferenceData.ReportName, 
        QueuedAt = queuedTime,
        RequestingUser = representedReport.ReferenceData.Author
      };
    }

    /// <summary>
    /// Creates an empty represented print job.
    /// </summary>
    /// <returns></returns>
    public static QueuedPrintJob Empty() {
      return new QueuedPrintJob {
        JobName = PrintEngineResources.QueuePrintJobDefaultText,
        RequestingUser = PrintEngineResources.QueuePrintJobDefaultText
      };
    }

    /// <summary>
    ///   Gets the name of the job.
    /// </summary>
    /// <value>The name of the job.</value>
    [DataMember(IsRequired = true)]
    public string JobName { get; private set; }

    /// <summary>
    /// Gets the queued time.
    /// </summary>
    /// <value>The queued time.</value>
    [DataMember(IsRequired = true)]
    public DateTime? QueuedAt { get; private set; }

    /// <summary>
    /// Gets the user that submitted the report.
    /// </summary>
    /// <value>The user that submitted the report.</value>
    [DataMember(IsRequired = true)]
    public string RequestingUser { get; private set; }
  }
}
