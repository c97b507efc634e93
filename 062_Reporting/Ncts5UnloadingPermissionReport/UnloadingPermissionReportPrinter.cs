/*
 * Builds the data for the NCTS unloading permission report from JSON held in a cache service. On
 * entry, ReferenceData.ReportDataSource holds the cache key. GetReportDataSource reads and expires
 * that entry, deserialises it into CtcDeclarationReportData, and replaces the data source with a
 * one-element header list. It also sets the link URI, key, reference number and report name. When
 * the declaration has items, it adds child reference data so the item subreport template is filled
 * from those items.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5UnloadingPermissionReport
{
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [Serializable]
    public class UnloadingPermissionReportPrinter : XtraReportPrintingBase
    {
        #region Constructors

        /// <summary>
        /// Only the service client factory is kept. The cache client is requested from it each time
        /// a report is built.
        /// </summary>
        public UnloadingPermissionReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }

        #endregion

        #region Public Properties

        public override string LinkUri { get; set; }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Abstract method which must be implemented in derived classes.
        /// It should be the responsiblity of this method to build the dataset that is to be
        /// used as the datasource for the report.
        /// </summary>
        protected override void GetReportDataSource()
        {
            // The caller passes the cache key in ReportDataSource, and this method overwrites it
            // with the real report objects further down.
            var reportDataCacheKey = ReferenceData.ReportDataSource as string;
            var cacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();

            Logger.Debug(x => x.Message("Invoking cache service to get report data for cache key: [{0}]", reportDataCacheKey));
            var reportData = cacheServiceClient.Get(reportDataCacheKey);

            // A missing or empty cache entry is logged and the method returns, leaving
            // ReferenceData and LinkUri unchanged.
            if (string.IsNullOrEmpty(reportData))
            {
                Logger.Error(x => x.Message("Unable to generate NCTS unloading permission report because the cache data was not available for cache key [{0}]", reportDataCacheKey));
                return;
            }

            // The entry is expired right after it is read and before deserialising, so each cache
            // key yields its data only once.
            cacheServiceClient.Expire(reportDataCacheKey);

            Logger.Debug(x => x.Message("About to deserialise report data"));
            var ctcDeclarationData = JsonConvert.DeserializeObject<CtcDeclarationReportData>(reportData);
            // Stops here if the JSON deserialised to null, before any reference data is changed.
            Check.ObjectNotNull(ctcDeclarationData, "CtcDeclarationReportData");

            var unloadingPermissionObject = UnloadingPermissionReportObject.GetTadHeaderInformation(ctcDeclarationData);
            // The header report binds to a list, so the single header object is wrapped in a
            // one-element list.
            ReferenceData.ReportDataSource = new List<UnloadingPermissionReportObject> { unloadingPermissionObject };
            LinkUri = @"\nctsdeclaration\unloadingPermission";

            Key = ReferenceData.EntityId;
            ReferenceData.ReferenceNumber = ctcDeclarationData.MovementReferenceNumber;
            // The name carries the movement reference number: MRN 24GB0001 gives
            // "UnloadingPermissionReport (24GB0001)".
            ReferenceData.ReportName = string.Format("UnloadingPermissionReport ({0})", unloadingPermissionObject.MovementReferenceNumber);

            // A declaration with null or empty Items produces only the header report, with no
            // child subreport.
            if (ctcDeclarationData.Items == null || !ctcDeclarationData.Items.Any())
            {
                return;
            }

            // Each declaration item becomes one row of the item subreport, in the same order.
            IList<UnloadingPermissionReportItemObject> unloadingPermissionReportItemObjects = new List<UnloadingPermissionReportItemObject>();
            foreach (var ctcDeclarationReportItemData in ctcDeclarationData.Items)
            {
                unloadingPermissionReportItemObjects.Add(UnloadingPermissionReportItemObject.PopulateItemObject(ctcDeclarationReportItemData));
            }

            IReportReferenceData itemReportReferenceData = new ReportReferenceData();
            itemReportReferenceData.ReportName = "UnloadingPermissionItemReport";
            itemReportReferenceData.ReportDataSource = unloadingPermissionReportItemObjects;
            itemReportReferenceData.ReferenceNumber = ctcDeclarationData.MovementReferenceNumber;
            // The child template path must name an embedded .repx resource in this namespace for
            // the subreport to load.
            itemReportReferenceData.ChildTemplatePath = @"CYRETIX.Sequoia.Reporting.Reports.Ncts5UnloadingPermissionReport.UnloadingPermissionItemReport.repx";
            ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(itemReportReferenceData);
        }

        #endregion

        #region Fields

        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;

        #endregion
    }
}
