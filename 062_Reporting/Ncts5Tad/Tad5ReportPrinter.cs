/*
 * Builds a transit accompanying document report from data left in a cache. On entry,
 * ReferenceData.ReportDataSource holds the cache key. The JSON stored under that key is read,
 * expired and deserialised into CtcDeclarationReportData. ConfigureReportFromCtcDeclaration then
 * replaces the data source with a single header object and sets the report name and link. It also
 * sets the event and cleanup values that the overridden properties expose, and adds a child report
 * for line items when there are any. Until that succeeds, those properties keep their defaults, so
 * missing cache data leaves no event flagged and no report information.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5Tad
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
    using CYRETIX.Sequoia.Reporting.Reports;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using Newtonsoft.Json;
    using static CYRETIX.Common.Guard;

    [Serializable]
    public class Tad5ReportPrinter : XtraReportPrintingBase
    {
        /// <summary>
        /// Shared by all instances and named after the declaring type, which is found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Stays null until a cache entry has been processed; after that it carries the entity id
        /// and the report name for publishing.
        /// </summary>
        private ReportInformation m_ReportInformation;

        /// <summary>
        /// Stays false when the cache data is missing, so no received event is requested for a
        /// report that could not be built.
        /// </summary>
        private bool m_ShouldRaiseReportReceivedEvent;

        private string m_EventName;

        private bool m_DeleteOldRecords;

        public override bool ShouldRaiseReportReceivedEvent
        {
            get
            {
                return m_ShouldRaiseReportReceivedEvent;
            }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get
            {
                return m_ReportInformation;
            }
        }

        public override string EventName
        {
            get
            {
                return m_EventName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether delete old records.
        /// </summary>
        public override bool DeleteOldRecords
        {
            get
            {
                return m_DeleteOldRecords;
            }
        }

        /// <summary>
        /// Gets or sets the link URI.
        /// </summary>
        /// <value>
        /// The link URI.
        /// </value>
        public override string LinkUri { get; set; }

        ///<summary>
        /// Initializes a new instance of the <see cref="Tad5ReportPrinter"/> class.
        ///</summary>
        ///<param name="serviceClientFactory">The service client factory.</param>
        ///<param name="domainEntitiesProvider">The domain entities provider.</param>
        public Tad5ReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        ///<summary>
        /// Performs data retrieval operations.
        ///</summary>
        protected override void GetReportDataSource()
        {
            this.ConfigureReportFromCtcDeclaration();
        }

        private void ConfigureReportFromCtcDeclaration()
        {
            // The data source holds the cache key only until it is overwritten with the header
            // list further down. The as cast gives null if the data source is not a string.
            var cacheKey = ReferenceData.ReportDataSource as string;
            var cacheService = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();

            Logger.Debug(x => x.Message("Invoking cache service to get report data for cache key: [{0}]", new object[] { cacheKey }));
            var reportDataString = cacheService.Get(cacheKey);

            // An empty or missing entry is logged and the method returns, leaving ReferenceData
            // and every flag untouched.
            if (string.IsNullOrEmpty(reportDataString))
            {
                Logger.Error(x => x.Message("Unable to generate NCTS TAD report because the cache data was not available for cache key [{0}]", new object[] { cacheKey }));
                return;
            }

            // The entry is expired right after the read and before deserialising, so this happens
            // even if deserialisation or the null check below throws.
            cacheService.Expire(cacheKey);

            Logger.Debug(x => x.Message("About to deserialise report data"));

            var tadReport = JsonConvert.DeserializeObject<CtcDeclarationReportData>(reportDataString);
            // Throws if the JSON deserialises to null, for example when the cached text is the
            // literal null.
            Check.ObjectNotNull(tadReport, "CtcDeclarationReportData");
            var additionalInformation = Tad5ReportObject.GetTadHeaderInformation(tadReport);
            // Phase 5 fallback details are added to the header only for fallback-procedure
            // declarations.
            if (tadReport.IsFallbackProcedure)
            {
                additionalInformation.SetPhase5FallbackInformation(tadReport);
            }

            ReferenceData.ReportDataSource = new List<Tad5ReportObject> { additionalInformation };
            LinkUri = "\\nctsdeclaration\\tad";
            Key = ReferenceData.EntityId;
            ReferenceData.ReferenceNumber = tadReport.LocalReferenceNumber;
            // The name has a draft suffix only when there is no movement reference number yet. For
            // example, local reference ABC1 with an MRN gives "TadReport ABC1", and without one
            // gives "TadReport ABC1 (draft)".
            ReferenceData.ReportName = !string.IsNullOrEmpty(additionalInformation.MovementReferenceNumber) ? string.Format("TadReport {0}", additionalInformation.LocalReferenceNumber) : string.Format("TadReport {0} (draft)", additionalInformation.LocalReferenceNumber);
            m_ShouldRaiseReportReceivedEvent = true;
            m_EventName = "ctcDeclarationReportGenerated";
            // These values are set only after the data has been read and checked, so a failed run
            // cannot trigger deletion or the event.
            m_DeleteOldRecords = true;
            m_ReportInformation = new ReportInformation {
                                                            Id = ReferenceData.EntityId,
                                                            ReportName = ReferenceData.ReportName,
                                                            ReportTitle = ReferenceData.ReportName
                                                        };
            // A declaration without items produces a header-only report with no child report.
            if (tadReport.Items == null || !tadReport.Items.Any())
            {
                return;
            }
            var itemReportDataSource = new List<Tad5ReportItemObject>();
            foreach (var reportData in tadReport.Items)
            {
                itemReportDataSource.Add(Tad5ReportItemObject.PopulateItemObject(reportData));
            }

            // Item rows go to a separate child report whose template is an embedded resource name.
            // The cast below requires ReferenceData to be a ReportReferenceData, otherwise it
            // throws InvalidCastException.
            var childReport = new ReportReferenceData();
            childReport.ReportName = "Ncts5TadLoiReport";
            childReport.ReportDataSource = itemReportDataSource;
            childReport.ReferenceNumber = tadReport.LocalReferenceNumber;
            childReport.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.Ncts5Tad.Ncts5TadLoiReport.repx";
            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(childReport);
        }
    }
}
