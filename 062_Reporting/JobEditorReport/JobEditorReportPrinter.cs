/*
 * Prepares the data for the job editor report. GetReportDataSource reads the JSON text in
 * ReferenceData.ReportDataSource into a JobReportData and maps it onto a JobReportDataSource. It
 * then replaces the JSON with a one-item list of that object. It also sets the link, the key and,
 * unless publication is suppressed, the report information. ReportInformationToPublish returns
 * null until that step has stored a value.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Common.ServiceStack;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using System.Collections.Generic;

    public class JobEditorReportPrinter : XtraReportPrintingBase
    {
        #region Constructors

        public JobEditorReportPrinter()
        {
            // The serializer is created once per printer and is used only to read the incoming
            // JSON.
            m_JsonSerializer = new JsonSerializer();
        }

        #endregion

        #region Public Properties

        public override string LinkUri { get; set; }
        /// <summary>
        /// Always true for this printer.
        /// </summary>
        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        #endregion

        #region Public Methods

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        #endregion

        #region Protected Methods

        protected override void GetReportDataSource()
        {
            // ReportDataSource must hold a JSON string at this point. Because of the as-cast, any
            // other type arrives at the deserializer as null.
            var jobReportData = m_JsonSerializer.JsonDeserialize<JobReportData>(ReferenceData.ReportDataSource as string);

            // Set the properties of the datasource class that this report requires that it will use.
            var reportDataSource = new JobReportDataSource();
            reportDataSource.MapDataSourceProperties(jobReportData);

            // The JSON is replaced by a list of one item. After this, ReportDataSource no longer
            // holds a string, so a second call on the same ReferenceData would not find JSON to
            // read.
            ReferenceData.ReportDataSource = new List<JobReportDataSource> { reportDataSource };
            LinkUri = @"\job\jobEditorReport";
            // The job header id becomes both the Key and the Id of the published report
            // information.
            Key = jobReportData.JobHeaderId;

            // When publication is suppressed, m_ReportInformation is left unassigned, so
            // ReportInformationToPublish keeps its earlier value, which is null on a new printer.
            if (!ReferenceData.SuppressDocumentStoreEventPublication)
            {
                m_ReportInformation = new ReportInformation
                                          {
                                              Id = jobReportData.JobHeaderId,
                                              ReportName = ReferenceData.ReportName,
                                              ReportTitle = ReferenceData.ReportName
                                          };
            }

            // Copies the suppression flag to the base class, so it agrees with the choice made
            // just above.
            SuppressDocumentStoreEventPublication = ReferenceData.SuppressDocumentStoreEventPublication;
        }

        #endregion

        #region Fields

        private readonly IJsonSerializer m_JsonSerializer;
        private ReportInformation m_ReportInformation;

        #endregion
    }
}
