using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common.Renderers;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using CYRETIX.Sequoia.Reporting.Reports.XtraBasicTextReport;
using DevExpress.XtraReports.UI;
using FensaFen.Persistence;
using Microsoft.Reporting.WinForms;

namespace CYRETIX.Sequoia.Reporting.Reports
{
    /// <summary>
    /// Serves as the base class for report types for which the output is text-based (i.e. not XML).
    /// </summary>
    /// <typeparam name="TBusinessObjectType">The type of business object this text report will be used for.</typeparam>
    [Serializable()]
    public abstract partial class XtraTextReportBase<TBusinessObjectType> : XtraReportPrintingBase where TBusinessObjectType : Entity, FensaFen.Common.EntityModel.ICommonEntity
    {
        #region Private Fields

        [NonSerialized] private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(XtraTextReportBase<TBusinessObjectType>));
        [NonSerialized] private TBusinessObjectType m_ReportBusinessObjectType;
        [NonSerialized] private TextReportRenderer m_TextReportRenderer;
        [NonSerialized] private PersistenceManager m_PersistenceManager;

        #endregion Private Fields

        #region Private Properties

        /// <summary>
        /// Gets or sets the report business object type.
        /// </summary>
        /// <value>The report business object type.</value>
        protected TBusinessObjectType ReportBusinessObjectType
        {
            get { return m_ReportBusinessObjectType; }
            private set { m_ReportBusinessObjectType = value; }
        }

        /// <summary>
        /// Gets or sets the text report renderer.
        /// </summary>
        /// <value>The text report renderer.</value>
        protected TextReportRenderer TextReportRenderer
        {
            get { return m_TextReportRenderer; }
            private set { m_TextReportRenderer = value; }
        }

        /// <summary>
        /// Gets or sets the persistence manager.
        /// </summary>
        /// <value>The persistence manager.</value>
        protected PersistenceManager PersistenceManager
        {
            get { return m_PersistenceManager; }
            private set { m_PersistenceManager = value; }
        }

        #endregion Private Properties

        #region Public Properties

        /// <summary>
        /// Gets or sets the report specific link uri.
        /// </summary>
        public override string LinkUri { get; set; }

        #endregion Public Properties

        #region Public Methods and Operators

        /// <summary>
        /// Generates the report.
        /// </summary>
        public override void GenerateReport()
        {
            CheckReportTemplateFilePathSet();
            CheckFileExists();

            // gets the businesss object (GetReportDataSource)
            GetReportDataSource();
            DoSetReportTags();
            BuildReport();
            RenderXtraReport();
        }

        private void CheckReportTemplateFilePathSet()
        {
            Guard.Check.PropertyNotNullString(ReportTemplateFilePath, this.GetMemberName(thisReport => thisReport.ReportTemplateFilePath));
        }

        private void CheckFileExists()
        {
            try
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                var resourceStream = assembly.GetManifestResourceStream(this.ReportTemplateFilePath);
                if (resourceStream == null)
                {
                    throw new MissingReportSourceException();
                }
            }
            catch (Exception)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToLocateX, this.ReportTemplateFilePath));
            }
        }

        /// <summary>
        /// Gets the report data source.
        /// </summary>
        protected override void GetReportDataSource()
        {
            var summaryBusinessObject = GetSummaryBusinessObject();
            ReportBusinessObjectType = ConvertBusinessObjectSummary(summaryBusinessObject);
        }

        private BusinessObjectSummary GetSummaryBusinessObject()
        {
            Guard.Check.PropertyNotNull(ReferenceData, this.GetMemberName(thisReport => thisReport.ReferenceData));

            var summaryBusinessObject = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Guard.Check.ObjectNotNull(summaryBusinessObject, ReferenceData.GetMemberName(referenceData => referenceData.ReportDataSource));
            return summaryBusinessObject;
        }

        /// <summary>
        /// Sets the report tags.
        /// </summary>
        private void DoSetReportTags()
        {
            TextReportRenderer = new TextReportRenderer();
            SetReportTags();
        }

        /// <summary>
        /// Sets the report tags.
        /// </summary>
        protected abstract void SetReportTags();

        /// <summary>
        /// Builds the report.
        /// </summary>
        private void BuildReport()
        {
            using (var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(this.ReportTemplateFilePath))
            {
                var reportList = new List<TextReportClass>();
                foreach (var line in TextReportRenderer.Render(stream))
                {
                    reportList.Add(new TextReportClass { ReportLine = line });
                }

                ReferenceData.ReportDataSource = reportList;
            }
        }

        /// <summary>
        /// Applies an xtra report with the providing output.
        /// </summary>
        protected override void RenderXtraReport()
        {
            using (var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(@"CYRETIX.Sequoia.Reporting.Reports.XtraBasicTextReport.XtraBasicTextReport.repx"))
            {
                using (var renderer = new XtraReportRenderer())
                {
                    ReportOutput = renderer.Render(stream, ReferenceData);
                    PdfFileToSave = renderer.PdfFile;
                    Thumbnail = renderer.Thumbnail;
                }
            }
        }

        /// <summary>
        /// Checks the mandatory value and if the value is not set logs an error message and returns the padded out value.
        /// </summary>
        /// <param name="mandatoryValue">The mandatory value.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="valueLength">Length of the value.</param>
        /// <returns>System.String.</returns>
        public string CheckMandatoryValue(string mandatoryValue, string fieldName, int valueLength)
        {
            if (!string.IsNullOrEmpty(mandatoryValue))
            {
                return mandatoryValue;
            }

            LogErrorMessage(fieldName);
            return string.Empty.PadRight(valueLength, ' ');
        }

        /// <summary>
        /// Logs the error message.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        public virtual void LogErrorMessage(string fieldName)
        {
            var errorMessage = string.Format(
                CultureInfo.InvariantCulture,
                Resources.XReportForYMissingDataZ,
                GetType().Name,
                ReferenceData.Author,
                fieldName);

            m_Logger.Debug(errorMessage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (PersistenceManager != null)
                {
                    PersistenceManager.QueryCache.Clear();
                    PersistenceManager.Disconnect();
                    PersistenceManager = null;
                }
                ReportBusinessObjectType = null;
                TextReportRenderer = null;
            }
            base.Dispose(disposing);
        }

        #endregion Public Methods and Operators
    }
}
