using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Configuration;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.PrintService.Configuration;

namespace CYRETIX.Sequoia.Reporting.PrintService {
  /// <summary>
  ///   Represents a print job that can be executed by the print service.
  ///   This handles collating all the print jobs together and performing other global print configuration.
  /// </summary>
  public class PrintJob : IPrintJob, IDisposable {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PrintJob));
    private IList<Image> m_ImagePages = new List<Image>();
    private readonly object m_SyncObject = new Object();
    private int m_PageCount;

    private IPrinter m_DestinationPrinter;

    /// <summary>
    /// Gets the print settings.
    /// </summary>
    /// <value>The print settings.</value>
    public PrinterSettings PrintSettings { get; private set; }

    /// <summary>
    /// Creates the specified destination printer.
    /// </summary>
    /// <param name="destinationPrinter">The destination printer.</param>
    public void Create(IPrinter destinationPrinter) {
      m_DestinationPrinter = destinationPrinter;
      PrintSettings = m_DestinationPrinter.GeneratePrinterSettings();
    }

    /// <summary>
    ///   Releases this print job. Nothing needs to be released.
    /// </summary>
    public void Dispose() {
      //empty
    }

    private void LoadPrinter(IReportPrinter reportToPrint) {
      m_DestinationPrinter = new PrinterSettingsFactory().GetPrinterSettings(reportToPrint);
    }

    /// <summary>
    /// Prints the specified report to print.
    /// </summary>
    /// <param name="reportToPrint">The report to print.</param>
    /// <param name="printerToUse">The printer to use.</param>
    public void Print(IReportPrinter reportToPrint, IPrinter printerToUse) {
      Check.ArgumentNotNull(reportToPrint, "reportToPrint");

      if (m_DestinationPrinter == null) {
        LoadPrinter(reportToPrint);
      }

      Thread.BeginCriticalRegion();

      //always only ever need one attempt to send the report to the printer.
      reportToPrint.Print(this, printerToUse);

      Thread.EndCriticalRegion();
    }

    /// <summary>
    /// Prints the specified pages.
    /// </summary>
    /// <param name="pages">The pages.</param>
    /// <param name="reportToPrint">The report to print.</param>
    /// <exception cref="ArgumentNullException"><paramref name="pages"/> and/or <paramref name="reportToPrint"/> is null.</exception>
    public void Print(IList<string> pages, IReportPrinter reportToPrint) {
      Check.ArgumentNotNull(pages, "pages");
      Check.ArgumentNotNull(reportToPrint, "reportToPrint");

      PrintSettings = m_DestinationPrinter.GeneratePrinterSettings();

      for (int copies = 0; copies < PrintSettings.Copies; copies ++) {
        foreach (string page in pages) {
          RawPrinterHelper.SendStringToPrinter(PrintSettings.PrinterName, page, reportToPrint.ReferenceData.ReportName);
        }
      }
    }

    /// <summary>
    /// Prints the specified pages.
    /// </summary>
    /// <param name="pages">The pages.</param>
    /// <param name="reportToPrint">The report to print.</param>
    /// <param name="printerToUse">The printer to use.</param>
    /// <exception cref="InvalidPrinterException"><paramref name="reportToPrint"/> is not associated with a printer</exception>
    /// <exception cref="ArgumentNullException"><paramref name="pages"/> and/or <paramref name="reportToPrint"/> is null.</exception>
    public void Print(IList<Image> pages, IReportPrinter reportToPrint, IPrinter printerToUse) {
      Check.ArgumentNotNull(pages, "pages");
      Check.ArgumentNotNull(reportToPrint, "reportToPrint");

      try {
        m_PageCount = 0;
        m_ImagePages = new List<Image>(pages);

        using (PrintDocument printDocument = new PrintDocument()) {
          printDocument.BeginPrint += (sender, args) => Logger.Debug("Beginning print...");
          printDocument.PrintPage += (sender, args) => Logger.Debug("Getting output to print next page...");
          printDocument.EndPrint += (sender, args) => Logger.Debug("Ending print.");

          printDocument.DocumentName = reportToPrint.ReferenceData.ReportName;
          printDocument.PrintPage += PrintImagePage;

          IPrinter printer = new PrinterSettingsFactory().GetPrinterSettings(reportToPrint);

          PrintSettings = printer.GeneratePrinterSettings();
          PrintSettings.PrinterName = printerToUse.Name;

          Logger.Debug(x => x.Message("Number of copies is {0}", PrintSettings.Copies));
          Logger.Debug(x => x.Message("Printer to use is {0}", PrintSettings.PrinterName));

          printDocument.PrinterSettings = PrintSettings;

          PageSettings pageSettings = new PageSettings(PrintSettings);
          pageSettings.Landscape = reportToPrint.ReferenceData.PrintLandscape;

          pageSettings.Margins = GetPrintableMargins(pageSettings);
          printDocument.DefaultPageSettings = pageSettings;

          printDocument.PrintController = new StandardPrintController();

          var stopwatch = new Stopwatch();

          Logger.Debug("Starting to call 'Print' on printer");

          stopwatch.Start();
          printDocument.Print();
          stopwatch.Stop();

          Logger.Debug(x => x.Message("Finished printing in {0}ms", stopwatch.ElapsedMilliseconds));
        }
      } catch (InvalidPrinterException exception) {
        Logger.Warn(x => x.Message("An unhandled error occured when printing the document").Exception(exception));
        throw;
      } catch (Exception ex) {
        Logger.Error(x => x.Message("An unhandled error occured when printing the document").Exception(ex));
        throw;
      } finally {
        if (m_ImagePages != null) {
          m_ImagePages.Clear();
        }
      }
    }

    private static Margins GetPrintableMargins(PageSettings pageSettings) {
      var margins = new Margins();
      margins.Top = (int) pageSettings.PrintableArea.Top;
      margins.Left = (int) pageSettings.PrintableArea.Left;
      margins.Right = (int) (pageSettings.PrintableArea.Right - pageSettings.PrintableArea.Width);
      margins.Bottom = (int) (pageSettings.PrintableArea.Bottom - pageSettings.PrintableArea.Height);
      return margins;
    }

    /// <summary>
    /// Prints the next image page.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Drawing.Printing.PrintPageEventArgs"/> instance containing the event data.</param>
    private void PrintImagePage(object sender, PrintPageEventArgs e) {
      lock (m_SyncObject) {
        Logger.Trace(string.Format("Rendering page {0}", m_PageCount));

        Rectangle m = e.MarginBounds;
        GraphicsUnit units = GraphicsUnit.Pixel;
        var imageBounds = m_ImagePages[m_PageCount].GetBounds(ref units);
        e.Graphics.DrawImage(m_ImagePages[m_PageCount], m, imageBounds, units);

        Logger.Trace(string.Format("Finished rendering page {0}", m_PageCount));

        m_PageCount ++;
        e.HasMorePages = m_PageCount < m_ImagePages.Count;
      }
    }
  }
}
