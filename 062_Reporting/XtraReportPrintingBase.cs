using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.Common.Renderers;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using DevExpress.XtraReports.UI;
using Microsoft.Reporting.WinForms;

namespace CYRETIX.Sequoia.Reporting.Reports
{
    [Serializable]
    public abstract class XtraReportPrintingBase : IReport, IDisposable, IDocumentStoreData
    {
        #region Private Fields

        private Guid m_Key;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets the reference data.
        /// </summary>
        /// <value>The reference data.</value>
        public IReportReferenceData ReferenceData { get; set; }

        /// <summary>
        /// Gets or sets the name of the report template file path.
        /// </summary>
        /// <value>The name of the report template file path.</value>
        public string ReportTemplateFilePath { get; set; }

        /// <summary>
        /// Contains the actual report which was generated (e.g. text report).
        /// </summary>
        /// <value>The report output.</value>
        public string[] ReportOutput { get; set; }

        /// <summary>
        /// Contains the pdf version of the print output.
        /// </summary>
        internal byte[] PdfFileToSave { get; set; }

        /// <summary>
        /// Gets the thumb nail image of the report.
        /// </summary>
        /// <value>The thumb nail.</value>
        internal byte[] Thumbnail { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public Guid Key
        {
            get
            {
                return m_Key;
            }

            set
            {
                m_Key = value;

                if (ReferenceData != null)
                {
                    ReferenceData.EntityId = m_Key;
                }
            }
        }

        /// <summary>
        /// Gets or sets the associated keys.
        /// </summary>
        /// <value>The associated keys.</value>
        public virtual List<Guid> AssociatedKeys { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get
            {
                return GetReportName(ReferenceData.ReportName);
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public virtual string DisplayName
        {
            get { return GetReportDisplayName(ReferenceData.ReportName); }
        }

        /// <summary>
        /// Gets the created by.
        /// </summary>
        /// <value>The created by.</value>
        public string CreatedBy
        {
            get { return ReferenceData.Author; }
        }

        /// <summary>
        /// Gets a value indicating whether or not to delete all existing records of the same type for this report.
        /// </summary>
        /// <value><c>true</c> if [delete old records]; otherwise, <c>false</c>.</value>
        public virtual bool DeleteOldRecords
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is CDS.
        /// </summary>
        /// <value><c>true</c> if this instance is CDS; otherwise, <c>false</c>.</value>
        public virtual bool IsCds
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference
        {
            get { return ReferenceData.ReferenceNumber; }
        }

        /// <summary>
        /// Serves to raise an event which immediately refreshes the cached reports list on the UI.
        /// </summary>
        /// <value><c>true</c> if it is desirable to raise the event; otherwise, <c>false</c>.</value>
        public virtual bool ShouldRaiseReportReceivedEvent
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the dynamic generated ReportInformation to publish
        /// </summary>
        /// <value>The dynamic generated ReportInformation.</value>
        public virtual ReportInformation ReportInformationToPublish
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the report specific event name.
        /// </summary>
        public virtual string EventName
        {
            get { return string.Format("{0}-event://sequoiaReportGenerated", ReferenceData.Author).ToLower(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [suppress document store event publication].
        /// </summary>
        /// <value><c>true</c> if [suppress document store event publication]; otherwise, <c>false</c>.</value>
        public bool SuppressDocumentStoreEventPublication { get; set; }

        #endregion Public Properties

        #region Public Methods and Operators

        /// <summary>
        /// Gets the PDF.
        /// </summary>
        /// <returns>A byte array containing PDF.</returns>
        public byte[] GetPdf()
        {
            return PdfFileToSave;
        }

        /// <summary>
        /// Gets the thumbnail.
        /// </summary>
        /// <returns>A byte array containing a thumbnail image of the generated document.</returns>
        public byte[] GetThumbnail()
        {
            return Thumbnail;
        }

        /// <summary>
        /// Generates the report.
        /// </summary>
        public virtual void GenerateReport()
        {
            GetReportDataSource();
            RenderXtraReport();
        }

        /// <summary>
        /// Updates the document store.
        /// </summary>
        /// <param name="documentStore">The document store.</param>
        public virtual void UpdateDocumentStore(IDocumentStore documentStore)
        {
            Guard.Check.ArgumentNotNull(documentStore, "documentStore");
            documentStore.UpdateDocumentStore(this, SuppressDocumentStoreEventPublication);
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Public Methods and Operators

        #region Protected Methods

        /// <summary>
        /// Gets the report data source.
        /// </summary>
        protected abstract void GetReportDataSource();

        /// <summary>
        /// Gets or sets the report specific link uri.
        /// </summary>
        public abstract string LinkUri { get; set; }

        /// <summary>
        /// Renders the XtraReport.
        /// </summary>
        protected virtual void RenderXtraReport()
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath))
            {
                using (var renderer = new XtraReportRenderer())
                {
                    // Do we need to work with child streams?
                    if (ReferenceData.ChildReportReferenceData.Count > 0)
                    {
                        var childStreams = LoadChildStreams(ReferenceData);
                        ReportOutput = renderer.Render(stream, ReferenceData, childStreams);

                        if (childStreams != null)
                        {
                            foreach (var cstream in childStreams)
                            {
                                if (cstream.Value != null)
                                {
                                    cstream.Value.Close();
                                    cstream.Value.Dispose();
                                }
                            }
                        }
                    }
                    else
                    {
                        ReportOutput = renderer.Render(stream, ReferenceData);
                    }

                    PdfFileToSave = renderer.PdfFile;
                    Thumbnail = renderer.Thumbnail;
                }
            }
        }

        /// <summary>
        /// Loads the child streams.
        /// </summary>
        /// <param name="referenceData">The report reference data.</param>
        /// <returns>Dictionary</returns>
        private Dictionary<string, Stream> LoadChildStreams(IReportReferenceData referenceData)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var result = new Dictionary<string, Stream>();
            for (int i = 0; i < referenceData.ChildReportReferenceData.Count; i++)
            {
                result.Add(
                    referenceData.ChildReportReferenceData[i].ReportName,
                    executingAssembly.GetManifestResourceStream(referenceData.ChildReportReferenceData[i].ChildTemplatePath));
            }

            return result;
        }

        /// <summary>
        /// Gets the name of the report.
        /// </summary>
        /// <param name="reportCode">The report code.</param>
        /// <returns>System.String.</returns>
        private string GetReportName(string reportCode)
        {
            var reportCodeToSearchFor = reportCode.Contains("DTI-") && !reportCode.StartsWith("DTI-", StringComparison.CurrentCulture)
                ? reportCode.Substring(3)
                : reportCode;
            var localReportNameXelement = XDocument.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ReportNames.xml");

            var reportNameAndCode =

                from name in localReportNameXelement.Descendants()
                where (string)name.Attribute("code") == reportCodeToSearchFor.ToUpper(CultureInfo.InvariantCulture)
                select name.Attribute("code").Value + "-" + name.Attribute("name").Value;

            string reportNameAndCodeString = reportNameAndCode.FirstOrDefault();
            if (string.IsNullOrEmpty(reportNameAndCodeString))
            {
                return reportCode;
            }

            return reportNameAndCodeString;
        }

        /// <summary>
        /// Gets the name of the report display.
        /// </summary>
        /// <param name="reportCode">The report code.</param>
        /// <returns>System.String.</returns>
        private string GetReportDisplayName(string reportCode)
        {
            var reportCodeToSearchFor = reportCode.Contains("DTI-") && !reportCode.StartsWith("DTI-", StringComparison.CurrentCulture)
                ? reportCode.Substring(3)
                : reportCode;

            // Limiting the CDS declaration title.
            // ReSharper disable once StringLiteralTypo
            // ("Import Declaration" is a valid string)
            if (IsCds && reportCodeToSearchFor.StartsWith("Import Declaration", StringComparison.OrdinalIgnoreCase))
            {
                reportCodeToSearchFor = "CDSI";
            }

            // ReSharper disable once StringLiteralTypo
            // ("Export Declaration" is a valid string)
            else if (IsCds && reportCodeToSearchFor.StartsWith("Export Declaration", StringComparison.OrdinalIgnoreCase))
            {
                reportCodeToSearchFor = "CDSE";
            }

            var localReportDisplayNameXelement = XDocument.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ReportNames.xml");

            var reportDisplayName =

                from name in localReportDisplayNameXelement.Descendants()
                where (string)name.Attribute("code") == reportCodeToSearchFor.ToUpper(CultureInfo.InvariantCulture)
                select name.Attribute("displayName").Value;

            return reportDisplayName.FirstOrDefault();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReportOutput = null;
                PdfFileToSave = null;
                Thumbnail = null;
            }
        }

        #endregion Protected Methods
    }
}
