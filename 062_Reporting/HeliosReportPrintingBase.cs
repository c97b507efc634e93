/*
 * Base for reports whose subclass writes a PDF into MemoryReportStream from GetReport.
 * GenerateReport copies those bytes to PdfFileToSave, renders every page to a base64 PNG in
 * ReportOutput, and renders the first page again as a smaller PNG thumbnail. Name and DisplayName
 * are looked up by report code in a ReportNames.xml file beside the executing assembly. The name,
 * author, reference and event-name properties all read ReferenceData, so it must be set before
 * them, and setting Key copies the key into ReferenceData.EntityId.
 */
namespace CYRETIX.Sequoia.Reporting.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Reporting.Common;

    using Microsoft.Reporting.WinForms;
    using PdfiumViewer;
    using System.Drawing.Imaging;
    using System.IO;

    [Serializable]
    public abstract class HeliosReportPrintingBase : IReport, IDisposable, IDocumentStoreData
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private Guid m_Key;

        /// <summary>
        /// Gets or sets the filename of the report displayed.
        /// </summary>
        public abstract string LinkUri { get; set; }

        /// <summary>
        /// Generates a standard .NET report, not to be confused with an XtraReport.
        /// </summary>
        protected abstract void GetReport();

        public IReportReferenceData ReferenceData { get; set; }

        public string ReportTemplateFilePath { get; set; }

        public string[] ReportOutput { 
            get; 
            set; 
        }

        internal MemoryStream MemoryReportStream { get; set; }

        internal Byte[] PdfFileToSave { get; set; }

        internal Byte[] Thumbnail { get; set; }

        public Guid Key
        {
            get {
                return m_Key;
            }

            // The key is pushed to ReferenceData only if ReferenceData is already set, so
            // assigning Key before ReferenceData leaves EntityId unchanged.
            set
            {
                m_Key = value;

                if (ReferenceData != null)
                {
                    ReferenceData.EntityId = m_Key;
                }
            }
        }

        public virtual List<Guid> AssociatedKeys { get; set; }

        /// <summary>
        /// Reads ReportNames.xml from disk on every access.
        /// </summary>
        public virtual string Name
        {
            get { return GetReportName(ReferenceData.ReportName); }
        }

        public virtual string DisplayName
        {
            get { return GetReportDisplayName(ReferenceData.ReportName); }
        }

        public string CreatedBy
        {
            get { return ReferenceData.Author; }
        }

        public virtual bool DeleteOldRecords
        {
            get { return false; }
        }

        public virtual bool IsCds
        {
            get { return false; }
        }

        public string Reference
        {
            get { return ReferenceData.ReferenceNumber; }
        }

        public virtual bool ShouldRaiseReportReceivedEvent
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the report information to publish for event aggregation.
        /// Return null to prevent any information being published
        /// </summary>
        public virtual ReportInformation ReportInformationToPublish
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the name of an event.
        /// This is the name of the event that is used
        /// to publish information with the EventAggregator.
        /// </summary>
        public virtual string EventName
        {
            get { return string.Format("{0}-event://sequoiaReportGenerated", ReferenceData.Author).ToLower(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to suppress document store event publication.
        /// </summary>
        public bool SuppressDocumentStoreEventPublication { get; set; }

        public byte[] GetPdf()
        {
            return PdfFileToSave;
        }

        public byte[] GetThumbnail()
        {
            return Thumbnail;
        }
        
        /// <summary>
        /// Generates the report.
        /// </summary>
        public virtual void GenerateReport()
        {
            // The base RenderXtraReport reads the PDF bytes that GetReport leaves in
            // MemoryReportStream; if the stream is null, no output is produced.
            GetReport();
            RenderXtraReport();
        }

        protected virtual void RenderXtraReport()
        {
            if (MemoryReportStream == null)
            {
                return;
            }

            var fileContent = MemoryReportStream.ToArray();
            // The bytes are kept for saving even when the header check below fails.
            PdfFileToSave = fileContent;

            // Up to five bytes are taken, so a shorter stream gives a shorter header that fails
            // the check. On failure, ReportOutput and Thumbnail keep their previous values.
            var header = Encoding.ASCII.GetString(fileContent.Take(5).ToArray());
            if (!header.StartsWith("%PDF"))
            {
                Logger.Error(x => x.Message("Returned content is not a valid PDF. First bytes: [{0}]", header));
                return;
            }

            using (var stream = new MemoryStream(fileContent))
            using (var document = PdfDocument.Load(stream))
            {
                // One base64-encoded PNG per page at 300 dpi, so a three-page PDF gives a
                // ReportOutput of three strings in page order.
                var reportOutput = new List<string>(document.PageCount);
                for (var i = 0; i < document.PageCount; i++)
                {
                    using (var image = document.Render(i, 300, 300, true))
                    using (var imgStream = new MemoryStream())
                    {
                        image.Save(imgStream, ImageFormat.Png);
                        reportOutput.Add(Convert.ToBase64String(imgStream.ToArray()));
                    }
                }
                ReportOutput = reportOutput.ToArray();

                // A zero-page document leaves Thumbnail unchanged. Otherwise page 0 is rendered at
                // 100 dpi, a third of the page resolution, and stored as raw PNG bytes.
                if (document.PageCount > 0)
                {
                    using (var image = document.Render(0, 100, 100, true))
                    using (var imgStream = new MemoryStream())
                    {
                        image.Save(imgStream, ImageFormat.Png);
                        Thumbnail = imgStream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the document store. The document store implementation 
        /// will raise an event to let interested parties know that a document
        /// has been stored in it.
        /// </summary>
        /// <param name="documentStore">The document store.</param>
        public virtual void UpdateDocumentStore(IDocumentStore documentStore)
        {
            Check.ArgumentNotNull(documentStore, "documentStore");
            // The suppression flag is passed along so the store can skip its own event
            // publication.
            documentStore.UpdateDocumentStore(this, SuppressDocumentStoreEventPublication);
        }

        private string GetReportName(string reportCode)
        {
            string reportCodeToSearchFor = reportCode;
            // Any descendant element whose code attribute equals the upper-cased code matches, and
            // the result joins code and name. So "abc" finds code "ABC" and returns "ABC-"
            // followed by that element's name.
            string reportName = XDocument.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ReportNames.xml")
                .Descendants().Where(name => (string)name.Attribute("code") == reportCodeToSearchFor.ToUpper(CultureInfo.InvariantCulture))
                .Select(name => name.Attribute("code").Value + "-" + name.Attribute("name").Value).FirstOrDefault();

            // With no match, the caller's code is returned exactly as given, not upper-cased.
            if (string.IsNullOrEmpty(reportName))
            {
                return reportCode;
            }

            return reportName;
        }

        private string GetReportDisplayName(string reportCode)
        {
            string reportCodeToSearchFor = reportCode;
            // Same lookup as GetReportName, but it returns only the displayName attribute, or null
            // when no element matches.
            return XDocument.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ReportNames.xml")
                .Descendants().Where(name => (string)name.Attribute("code") == reportCodeToSearchFor.ToUpper(CultureInfo.InvariantCulture))
                .Select(name => name.Attribute("displayName").Value).FirstOrDefault();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the buffers; MemoryReportStream is not cleared here.
                ReportOutput = null;
                PdfFileToSave = null;
                Thumbnail = null;
            }
        }
    }
}
