/*
 * Renders a DevExpress report template, with any child reports merged in, to page images returned
 * as Base64 strings, and captures a PDF and a PNG thumbnail on the instance. RenderReports loads
 * the main report, builds the page size and image format from XtraPageSettingsFactory, and appends
 * child pages. It then exports images and finally a PDF. Each export goes through uniquely named
 * temporary files that are read back and deleted. PdfFile and Thumbnail persist between calls
 * until Dispose clears them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Reporting.Common.Configuration;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using IFileWrapper = CYRETIX.Common.FileSystem.IFileWrapper;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
    /// <summary>
    /// Export Report to required format 
    /// </summary>
    [Serializable]
    public class XtraReportRenderer : IDisposable
    {
        /// <summary>
        /// One logger is shared by every instance.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (XtraReportRenderer));
        [NonSerialized]
        private bool m_Disposed;
        /// <summary>
        /// Set by ReadPdfFile after each successful PDF read; Thumbnail is only set while it is
        /// still null.
        /// </summary>
        public byte[] PdfFile { get; private set; }
        public byte[] Thumbnail { get; private set; }

        /// <summary>
        /// Render Report to required format
        /// </summary>
        /// <param name="templateStream">Report template</param>
        /// <param name="reportReferenceData">Reference data with filled data source</param>
        /// <returns>Rendered output</returns>
        public string[] Render(Stream templateStream, IReportReferenceData reportReferenceData)
        {
            // Passing null for the child streams skips all child merging.
            return RenderReports(templateStream, reportReferenceData, null);
        }

        public string[] Render(Stream templateStream, IReportReferenceData reportReferenceData, Dictionary<string, Stream> childStreams)
        {
            return RenderReports(templateStream, reportReferenceData, childStreams);
        }

        /// <summary>
        /// The order matters. Child pages must be in the main report before either export, so that
        /// both the images and the PDF contain them. The using block disposes the main XtraReport
        /// once both exports finish or one of them throws.
        /// </summary>
        private string[] RenderReports(Stream reportTemplate, IReportReferenceData reportReferenceData, Dictionary<string, Stream> childStreams)
        {
            var reportPages = new List<string>();
            try
            {
                using (MainReportDetail mainReportDetail = GetMainReport(reportTemplate, reportReferenceData))
                {
                    ProcessChildReports(reportReferenceData, childStreams, mainReportDetail);
                    ExportToImage(reportReferenceData, mainReportDetail, reportPages);                    
                    ExportToPdf(mainReportDetail);
                }
            }
            catch (Exception exception)
            {
                Logger.ErrorFormat("Error: {0}", exception);
                // When the policy does not ask for a rethrow, the method returns whatever pages
                // were collected before the failure, possibly none, and PdfFile keeps its earlier
                // value.
                if (Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Reporting Engine Policy"))
                    throw;
            }
            return reportPages.ToArray();
        }

        private void ProcessChildReports(IReportReferenceData reportReferenceData, Dictionary<string, Stream> childStreams, MainReportDetail mainReportDetail)
        {
            if (childStreams == null || !childStreams.Any())
                return;

            // The main document is built first so its Pages collection already holds the main
            // pages when child pages are appended after them.
            mainReportDetail.Report.CreateDocument();
            // Children are taken from the reference data, not from the dictionary, so a stream
            // with no matching child entry is never used.
            foreach (IReportReferenceData childReportReferenceData in reportReferenceData.ChildReportReferenceData)
            {
                Stream childStream;
                // TryGetValue leaves childStream null when there is no stream under the child's
                // ReportName.
                childStreams.TryGetValue(childReportReferenceData.ReportName, out childStream);
                // Each child is exported in the main report's image format, so all merged pages
                // share one format.
                ReportDetail childReportDetail = GetReport(childReportReferenceData, childStream, mainReportDetail.ImageFormat);
                childReportDetail.Report.CreateDocument();
                mainReportDetail.Report.Pages.AddRange(childReportDetail.Report.Pages);
            }
            // Numbering runs on across the appended pages instead of restarting for each child.
            mainReportDetail.Report.PrintingSystem.ContinuousPageNumbering = true;
        }

        private static MainReportDetail GetMainReport(Stream reportTemplate, IReportReferenceData reportReferenceData)
        {
            IPageSettings pageSettings = GetPageSettings(reportReferenceData);

            //By default EMF
            ImageFormat imageFormat = ImageFormat.Emf;
            // The match ignores case: "png" upper-cases to "PNG" and selects Png, while any other
            // value, such as "TIFF", keeps Emf.
            if (pageSettings.OutputType.ToUpper(CultureInfo.InvariantCulture) == "JPEG")
                imageFormat = ImageFormat.Jpeg;
            if (pageSettings.OutputType.ToUpper(CultureInfo.InvariantCulture) == "PNG")
                imageFormat = ImageFormat.Png;

            ReportDetail mainReportDetail = GetReport(reportReferenceData, reportTemplate, imageFormat);
            return new MainReportDetail(mainReportDetail) {ImageFormat = imageFormat};
        }

        private void ExportToImage(IReportReferenceData reportReferenceData, MainReportDetail mainReportDetail, List<string> reportPages)
        {
            // Images are written under Root, and ReadOutputFiles finds them again by the base
            // temporary name.
            mainReportDetail.Report.ExportToImage(mainReportDetail.Root);
            ReadOutputFiles(mainReportDetail.FileName, mainReportDetail.ImageFormat,reportPages);
            // Only the reference data loses its data source; the report keeps the reference it was
            // given in GetReport.
            reportReferenceData.ReportDataSource = null;
        }

        private void ExportToPdf(MainReportDetail mainReportDetail)
        {
            var pdfOptions = new PdfExportOptions
                                 {
                                     Compressed = true
                                 };
            // For a temporary name such as C:\Temp\k3x9q2ab.t1z, the PDF is written as
            // C:\Temp\k3x9q2ab.pdf in the same folder.
            string pdfFileName = PathWrapper.ChangeExtension(mainReportDetail.FileName, "pdf");
            mainReportDetail.Report.ExportToPdf(pdfFileName, pdfOptions);
            ReadPdfFile(mainReportDetail.FileName, pdfFileName);
        }

        private void ReadPdfFile(string fileName, string pdfFileName)
        {
            var directory = new DirectoryWrapper(PathWrapper.GetDirectoryName(fileName));
            IList<IFileWrapper> files = directory.GetFiles(PathWrapper.GetFileName(pdfFileName));
            // The lookup is by exact file name, so normally one file matches; if none matches,
            // files[0] fails inside the try below and goes to the policy.
            if (files.Count > 1)
            {
                throw new InvalidOperationException("Unexpected number of pdf files found");
            }
            try
            {
                byte[] pdfFile = files[0].ReadAllBytes();
                PdfFile = pdfFile;
            }
            catch (Exception exception)
            {
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Reporting Engine Policy");
            }
            finally
            {
                // Every matching file is deleted whether or not the read succeeded, so the
                // temporary PDF does not remain.
                foreach (IFileWrapper file in files)
                {
                    file.Delete();
                }
            }
        }

        private static ReportDetail GetReport(IReportReferenceData reportReferenceData, Stream reportTemplate, ImageFormat imageFormat)
        {
            var xtraReport = new XtraReport();
            xtraReport.LoadLayout(reportTemplate);

            //Get temporary file name        
            string fileName = PathWrapper.GetTempPath() + PathWrapper.GetRandomFileName();
            //Add image extensions
            string root = PathWrapper.ChangeExtension(fileName, imageFormat.ToString());

            xtraReport.ExportOptions.Image.Format = imageFormat;
            // REMINDER: Used to export 4 images (Left/Right, Even/Odd), which is overkill for most reports and overcomplicates page indexing when viewing images.
            xtraReport.ExportOptions.Image.ExportMode = ImageExportMode.SingleFilePageByPage;

            xtraReport.ExportOptions.Image.Resolution = 300;
            xtraReport.ExportOptions.Image.PageBorderWidth = 0;
            // The data source is taken from the reference data here, before ExportToImage clears
            // it there.
            xtraReport.DataSource = reportReferenceData.ReportDataSource;

            return new ReportDetail {FileName = fileName, Report = xtraReport, Root = root};
        }

        private void ReadOutputFiles(string fileName, ImageFormat imageFormat, List<string> reportPages)
        {            
            // For C:\Temp\k3x9q2ab.t1z and Png, the pattern is k3x9q2ab*.Png, which matches every
            // page image exported under that base name.
            string reportPageSearchPattern = PathWrapper.GetFileNameWithoutExtension(fileName) + "*." + imageFormat;
            var directory = new DirectoryWrapper(PathWrapper.GetDirectoryName(fileName));
            IList<IFileWrapper> files = directory.GetFiles(PathWrapper.GetFileName(reportPageSearchPattern));

            // From ten pages on, the numeric suffixes differ in length, so text order would place
            // 10 before 2; the order is rebuilt from the numbers themselves instead of the
            // listing.
            if (files.Count > 9)
            {
                files = ReorderFiles(fileName, files);
            }
            int result = 0;
            try
            {
                result = RenderPages(files, result, reportPages);
            }
            catch (Exception exception)
            {
                // result holds the hash of the last page converted before the failure and is used
                // only in this log entry.
                Log.WriteDebugEntry("HashCode is " + result, Priority.Low);
                if (Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Reporting Engine Policy"))
                    throw;
            }
            finally
            {
                // Page images are deleted even after a failure, so no temporary images remain from
                // this render.
                foreach (IFileWrapper file in files)
                {
                    file.Delete();
                }
            }
        }

        private int RenderPages(IEnumerable<IFileWrapper> files, int result, List<string> reportPages)
        {
            foreach (IFileWrapper file in files)
            {
                // The thumbnail comes from the first page processed while Thumbnail is null, so
                // later renders on the same instance keep the first thumbnail.
                if (Thumbnail == null)
                    GenerateThumbnailImage(file);
                string s = Convert.ToBase64String(file.ReadAllBytes());
                result = s.GetHashCode();
                reportPages.Add(s);
                s = null;
            }
            return result;
        }

        private static IList<IFileWrapper> ReorderFiles(string fileName, IList<IFileWrapper> files)
        {
            string reportPageName = PathWrapper.GetFileNameWithoutExtension(fileName);

            var fileArray = new IFileWrapper[files.Count];
            for (int i = 0; i < files.Count; i++)
            {
                // Each page number is parsed from the text after the base name: k3x9q2ab12.Png
                // gives 12 and array index 11. The suffixes must therefore be integers from 1 to
                // the file count.
                int index = Convert.ToInt32(PathWrapper.GetFileNameWithoutExtension(files[i].FileName).Substring(reportPageName.Length)) - 1;
                fileArray[index] = files[i];
            }
            files = fileArray;
            return files;
        }

        private void GenerateThumbnailImage(IFileWrapper file)
        {
            //Get the first image from Array, and create thumbnail
            using (Image fullImage = Image.FromFile(file.FullName))
            {
                using (Image theThumb = fullImage.GetThumbnailImage(173, 244, ThumbnailCallback, IntPtr.Zero))
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        theThumb.Save(memoryStream, ImageFormat.Png);
                        Thumbnail = memoryStream.ToArray();
                    }
                }
            }
        }

        private bool ThumbnailCallback()
        {
            // GetThumbnailImage requires an abort callback; this one always answers false.
            return false;
        }

        private static IPageSettings GetPageSettings(IReportReferenceData reportReferenceData)
        {
            // Settings are looked up by the main report's ReportName.
            var pageSettingsFactory = new XtraPageSettingsFactory();
            return pageSettingsFactory.GetPageSettings(reportReferenceData.ReportName);
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Clearing drops the references to the byte arrays; m_Disposed is set even on the
        /// non-disposing path, so a later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    PdfFile = null;
                    Thumbnail = null;
                }
            }
            m_Disposed = true;
        }
        #endregion

        /// <summary>
        /// Shares the same XtraReport as the ReportDetail it is built from, so disposing this
        /// wrapper disposes that report too.
        /// </summary>
        private class MainReportDetail : ReportDetail
        {
            public ImageFormat ImageFormat { get; set; }

            public MainReportDetail(ReportDetail objectToCreateFrom)
            {
                Report = objectToCreateFrom.Report;
                Root = objectToCreateFrom.Root;
                FileName = objectToCreateFrom.FileName;
            }
        }

        /// <summary>
        /// Owns one loaded XtraReport together with its temporary base file name and image root
        /// path; Dispose disposes the report once and then drops it.
        /// </summary>
        private class ReportDetail : IDisposable
        {
            private bool m_Disposed;
            public XtraReport Report { get; set; }
            public string Root { get; set; }
            public string FileName { get; set; }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (!m_Disposed)
                {
                    if (disposing && Report != null)
                    {
                        Report.Dispose();
                        Report = null;
                    }
                }
                m_Disposed = true;
            }
        }
    }
}
