/*
 * Prints a report's pages either as raw strings sent straight to a printer or as images drawn
 * through a PrintDocument, with the first image page portrait and every later page landscape.
 * Print(IReportPrinter, IPrinter) hands this job to the report, which calls back into one of the
 * page overloads. The image overload resets shared page counters, stores the page list in a field,
 * and then the QueryPageSettings and PrintPage handlers read and advance those counters as each
 * page is printed.
 */
using System.Drawing;
using System.Drawing.Printing;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.PrintService.Configuration;
using System.Collections.Generic;
using System;
using System.ServiceModel;
using System.Threading;
using System.Diagnostics;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    public class FirstPortraitRestLandscapePrintJob : IPrintJob, IDisposable
    {
        #region Fields
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(PrintJob));
        private IList<Image>    m_ImagePages            = new List<Image>();
        private int             m_PageCount             = 0;
        private readonly object m_SyncObject            = new object();
        private IPrinter        m_DestinationPrinter;
        /// <summary>
        /// One-based index of the next page to be set up by QueryPageSettings; only page 1 gets
        /// portrait.
        /// </summary>
        private int m_CurrentPage = 1;
        #endregion Fields

        #region Properties
        public PrinterSettings PrintSettings { get; private set; }
        #endregion Properties

        public void Create(IPrinter destinationPrinter)
        {
            m_DestinationPrinter = destinationPrinter;
            PrintSettings = m_DestinationPrinter.GeneratePrinterSettings();
        }

        public void Dispose()
        {
        }

        private void LoadPrinter(IReportPrinter reportToPrint)
        {
            // Runs only when Create was not called first, so a printer chosen through Create is
            // kept.
            m_DestinationPrinter = new PrinterSettingsFactory().GetPrinterSettings(reportToPrint);
        }

        #region IPrintJob

        public void Print(IReportPrinter reportToPrint, IPrinter printerToUse)
        {
            Check.ArgumentNotNull(reportToPrint, "reportToPrint");

            if (m_DestinationPrinter == null)
            {
                LoadPrinter(reportToPrint);
            }

            // Marks the report's print call as a region where an abort or unhandled exception may
            // affect other work in the application domain.
            Thread.BeginCriticalRegion();
            reportToPrint.Print(this, printerToUse);
            Thread.EndCriticalRegion();
        }

        public void Print(IList<string> pages, IReportPrinter reportToPrint)
        {
            Check.ArgumentNotNull(pages, "pages");
            Check.ArgumentNotNull(reportToPrint, "reportToPrint");

            // Requires the destination printer to be set already, by Create or by an earlier
            // Print(report, printer) call.
            PrintSettings = m_DestinationPrinter.GeneratePrinterSettings();

            // The whole page list is sent once per copy, so two copies of pages A and B go out as
            // A, B, A, B; zero copies sends nothing.
            for (int copies = 0; copies < PrintSettings.Copies; copies++)
            {
                foreach (var page in pages)
                {
                    RawPrinterHelper.SendStringToPrinter(PrintSettings.PrinterName, page, reportToPrint.ReferenceData.ReportName);
                }
            }
        }

        public void Print(IList<Image> pages, IReportPrinter reportToPrint, IPrinter printerToUse)
        {
            Check.ArgumentNotNull(pages, "pages");
            Check.ArgumentNotNull(reportToPrint, "reportToPrint");

            try
            {
                // Resetting both counters lets the same job print another image list; without it
                // page indexing would continue from the previous run.
                m_PageCount         = 0;
                m_CurrentPage       = 1;
                // The caller's list is held by reference, and the finally block clears it, so the
                // caller's list is empty after printing.
                m_ImagePages        = pages;

                using (PrintDocument printDocument = new PrintDocument())
                {

                    printDocument.BeginPrint += (sender, args) => Logger.Debug("Beginning print...");
                    printDocument.PrintPage += (sender, args) => Logger.Debug("Getting output to print next page...");
                    printDocument.EndPrint += (sender, args) => Logger.Debug("Ending print.");

                    printDocument.DocumentName = reportToPrint.ReferenceData.ReportName;

                    // add the documents print event
                    printDocument.PrintPage += PrintImagePage;

                    // Settings come from the factory for this report rather than from the
                    // destination printer, and only the printer name is then replaced by the
                    // chosen printer.
                    PrintSettings = new PrinterSettingsFactory().GetPrinterSettings(reportToPrint).GeneratePrinterSettings();
                    PrintSettings.PrinterName = printerToUse.Name;

                    Logger.Debug(x => x.Message("Number of copies is {0}", PrintSettings.Copies));
                    Logger.Debug(x => x.Message("Printer to use is {0}", PrintSettings.PrinterName));
                    printDocument.PrinterSettings = PrintSettings;

                    var pageSettings = new PageSettings(PrintSettings);

                    // Don't know why the print margins are always incorrect, so just fudge them here instead so it changes all reports
                    pageSettings.Margins = GetPrintableMargins(pageSettings);

                    // QueryPageSettings fires before each PrintPage, so with three images the
                    // pages come out portrait, landscape, landscape; the same PageSettings object
                    // is changed and reused for every page.
                    printDocument.QueryPageSettings += (s, e) =>
                    {
                        if (m_CurrentPage == 1)
                        {
                            pageSettings.Landscape = false;
                            e.PageSettings = pageSettings;
                        }
                        else
                        {
                            pageSettings.Landscape = true;
                            e.PageSettings = pageSettings;
                        }

                        m_CurrentPage++;
                    };

                    // StandardPrintController prints without the progress dialog that
                    // PrintDocument shows by default.
                    printDocument.PrintController = new StandardPrintController();
                    var sw = new Stopwatch();
                    Logger.Debug("Starting to call 'Print' on printer");
                    sw.Start();
                    // Blocks until every page has been raised through the handlers above.
                    printDocument.Print();
                    sw.Stop();

                    Logger.Debug(x => x.Message("Finished printing in {0}ms", sw.ElapsedMilliseconds));
                    
                }
            }
            catch(InvalidPrinterException exception)
            {
                Logger.Warn(x => x.Message("An unhandled error occured when printing the document").Exception(exception));
                throw;
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unhandled error occured when printing the document").Exception(ex));
                throw;
            }
            finally
            {
                if (m_ImagePages != null)
                {
                    m_ImagePages.Clear();
                }
            }                   
        }

        /// <summary>
        /// For a printable area at left 12 and width 826, Right is 838, and 838 minus 826 gives a
        /// right margin of 12; the bottom margin uses the same arithmetic with Top and Height.
        /// </summary>
        private static Margins GetPrintableMargins(PageSettings pageSettings)
        {
            Margins returnMargin = new Margins();
            returnMargin.Top = (int)pageSettings.PrintableArea.Top;
            returnMargin.Left = (int)pageSettings.PrintableArea.Left;
            returnMargin.Right = (int)(pageSettings.PrintableArea.Right - pageSettings.PrintableArea.Width);
            returnMargin.Bottom = (int)(pageSettings.PrintableArea.Bottom - pageSettings.PrintableArea.Height);

            return returnMargin;
        }

        /// <summary>
        /// Prints the image page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintImagePage(object sender, PrintPageEventArgs e)
        {
            // needed for processing each page in the report
            lock (m_SyncObject)
            {
                Logger.Trace(string.Format("Rendering page {0}", m_PageCount));

                GraphicsUnit units = GraphicsUnit.Pixel;
                // Scales the whole image, measured in pixels, into the margin rectangle; an empty
                // page list throws here on the first page.
                e.Graphics.DrawImage(m_ImagePages[m_PageCount], e.MarginBounds, m_ImagePages[m_PageCount].GetBounds(ref units), units);
                Logger.Trace(string.Format("Finished rendering page {0}", m_PageCount));

                // print the page
                m_PageCount++;

                // it will continue printing pages until this is false, 
                e.HasMorePages = m_PageCount < m_ImagePages.Count;
            }
        }

        #endregion IPrintJob
    }
}
