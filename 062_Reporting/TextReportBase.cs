/*
 * Generic base for fixed-text reports rendered from an embedded template resource with
 * TextReportRenderer. GenerateReport first checks that the template path is set and the resource
 * exists. It then converts the BusinessObjectSummary in ReferenceData to the report's entity type
 * and creates a fresh renderer for the subclass to fill in SetReportTags. Finally it renders the
 * template into ReportOutput. Fields marked non-serialized are not carried through serialization,
 * so the data source, renderer and path must be supplied again afterwards.
 */
namespace CYRETIX.Sequoia.Reporting.Reports
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Reporting.Common;
    using CYRETIX.Sequoia.Reporting.Common.Renderers;
    using CYRETIX.Sequoia.Reporting.Reports.Properties;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using Microsoft.Reporting.WinForms;

    [Serializable]
    // ReSharper disable InconsistentNaming
    public abstract partial class TextReportBase<TBusinessObjectType> : IReport, IDisposable where TBusinessObjectType : Entity, ICommonEntity
    // ReSharper restore InconsistentNaming
    {
        [NonSerialized]
        private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(TextReportBase<TBusinessObjectType>));

        [NonSerialized]
        private TBusinessObjectType m_ReportDataSource;

        [NonSerialized]
        private TextReportRenderer m_TextReportRenderer;

        [NonSerialized]
        private string m_ReportTemplateFilePath;

        [NonSerialized]
        private PersistenceManager m_PersistenceManager;

        #region IReport Members

        public IReportReferenceData ReferenceData { get; set; }

        public string ReportTemplateFilePath
        {
            get { return m_ReportTemplateFilePath; }
            set { m_ReportTemplateFilePath = value; }
        }

        protected TBusinessObjectType ReportDataSource
        {
            get { return m_ReportDataSource; }
            private set { m_ReportDataSource = value; }
        }

        /// <summary>
        /// Holds the array that TextReportRenderer.Render returned for the template; it is set by
        /// GenerateReport.
        /// </summary>
        public string[] ReportOutput { get; private set; }

        protected TextReportRenderer TextReportRenderer
        {
            get { return m_TextReportRenderer; }
            private set { m_TextReportRenderer = value; }
        }

        protected PersistenceManager PersistenceManager
        {
            get { return m_PersistenceManager; }
            private set { m_PersistenceManager = value; }
        }

        /// <summary>
        /// Gets the name of an event.
        /// This is the name of the event that is used 
        /// to publish information with the EventAggregator.
        /// </summary>
        public virtual string EventName
        {
            get
            {
                return string.Format("{0}-event://{1}-{2}",
                    ReferenceData.Author,
                    ReferenceData.ReportName,
                    ReportInformationToPublish.Id);
            }
        }

        /// <summary>
        /// Does nothing unless overridden.
        /// </summary>
        public virtual void UpdateDocumentStore(IDocumentStore documentStore)
        { }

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

        public virtual void GenerateReport()
        {
            // Order matters: the template is validated before data is resolved, the renderer must
            // exist before SetReportTags writes into it, and rendering comes last.
            Logger.DebugFormat("Getting report template for {0}", new object[] { ReferenceData.ReportName });
            CheckReportTemplateFilePathSet();
            CheckFileExists();

            Logger.DebugFormat("Resolving data for {0}", new object[] { ReferenceData.ReportName });
            GetReportDataSource();

            DoSetReportTags();

            Logger.DebugFormat("Building report output for {0}", new object[] { ReferenceData.ReportName });
            ReportOutput = BuildReport();
        }

        /// <summary>
        /// Makes sure that the object has a value for the ReportTemplateFilePath property.
        /// </summary>
        private void CheckReportTemplateFilePathSet()
        {
            // Fails when no template path has been set, before any resource lookup.
            Check.PropertyNotNullString(ReportTemplateFilePath, this.GetMemberName(thisReport => thisReport.ReportTemplateFilePath));
        }
        
        /// <summary>
        /// Tests that the Report file actualy exists.
        /// </summary>
        private void CheckFileExists()
        {
            try
            {
                // The probe stream is only tested for null. Any exception, including the one
                // thrown here for a missing resource, is replaced by an InvalidOperationException
                // naming the template path.
                if (Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath) == null)
                {
                    throw new MissingReportSourceException();
                }                               
            }
            catch (Exception)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToLocateX, ReportTemplateFilePath));
            }
        }

        private void GetReportDataSource()
        {
            var summaryBusinessObject = GetSummaryBusinessObject();
            // ConvertBusinessObjectSummary turns the summary into the report's entity type, and
            // its result is what subclasses read through ReportDataSource.
            ReportDataSource = ConvertBusinessObjectSummary(summaryBusinessObject);
        }

        private BusinessObjectSummary GetSummaryBusinessObject()
        {
            Check.PropertyNotNull(ReferenceData, this.GetMemberName(thisReport => thisReport.ReferenceData));
            // A data source of another type becomes null and fails the check, as does a missing
            // one.
            var summaryBusinessObject = ReferenceData.ReportDataSource as BusinessObjectSummary;
            Check.ObjectNotNull(summaryBusinessObject, ReferenceData.GetMemberName(referenceData => referenceData.ReportDataSource));
            return summaryBusinessObject;
        }

        private void DoSetReportTags()
        {
            // A new renderer is created on each run, so every run starts from an empty renderer.
            TextReportRenderer = new TextReportRenderer();

            SetReportTags();
        }

        private string[] BuildReport()
        {
            Logger.DebugFormat("Going to render report {0} with TextReportRenderer", new object[] { ReferenceData.ReportName });

            string[] reportOutput;
            // The template resource is opened again here and disposed after rendering.
            using (var reportStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath))
            {
                reportOutput = TextReportRenderer.Render(reportStream);
            }

            Logger.DebugFormat("Rendered {0}", new object[] { ReferenceData.ReportName });
            return reportOutput;
        }

        protected abstract void SetReportTags();
        #endregion

        /// <summary>
        /// Returns the value when it is non-empty. Otherwise it logs the field and returns
        /// valueLength spaces to keep the field's width, so (null, "Code", 5) yields five spaces. A
        /// negative valueLength makes PadRight throw ArgumentOutOfRangeException.
        /// </summary>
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
        /// Logs an error message for the given field name.
        /// </summary>
        /// <param name="fieldName">Name of the report field.</param>
        public virtual void LogErrorMessage(string fieldName)
        {
            // The resource's placeholders receive, in order, the concrete class name, the author
            // and the field name, and the message is logged at error level.
            var message = string.Format(
                CultureInfo.InvariantCulture,
                Resources.XReportForYMissingDataZ,
                GetType().Name,
                ReferenceData.Author,
                fieldName);

            Logger.Error(message);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                // This only drops references; the renderer and persistence manager are not
                // disposed.
                m_ReportDataSource = null;
                m_PersistenceManager = null;
                m_TextReportRenderer = null;
                ReportOutput = null;
            }
        }
    }
}
