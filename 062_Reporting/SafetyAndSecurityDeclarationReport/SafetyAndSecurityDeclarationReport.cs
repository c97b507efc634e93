/*
 * Produces the safety and security declaration report from JSON held in a cache.
 * GetReportDataSource reads the cache key from ReferenceData.ReportDataSource, then fetches and
 * expires the entry and deserialises it. It then swaps ReportDataSource for a one-element list
 * holding the header built by SafetyAndSecurityDeclarationDataSource. The private overload
 * trial-renders the template to decide whether a lone item goes on the header page, and any items
 * left over are attached as a child list-of-items report. ReportInformationToPublish becomes
 * non-null only after that whole path has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Reports.SafetyAndSecurity;
using CYRETIX.Sequoia.Reporting.Common.Renderers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Reporting.Reports.SafetyAndSecurityDeclarationReport
{
    public static class SafetyAndSecurityDeclarationReportExtensionMethods
    {
        /// <summary>
        /// Returns "-" for null or empty input and the value itself otherwise; whitespace-only
        /// strings are returned unchanged.
        /// </summary>
        public static string ReplaceBlankWithHyphen(this string value)
        {
            if (!string.IsNullOrEmpty(value))
                return value;

            return "-";
        }
    }

    [Serializable]
    public class SafetyAndSecurityDeclarationReportPrinter : XtraReportPrintingBase
    {
        /// <summary>
        /// Null until GetReportDataSource gets past the cache check, so ReportInformationToPublish
        /// stays null when the cache entry was missing.
        /// </summary>
        private ReportInformation m_ReportInformation;
        private readonly ICacheServiceClient m_CacheServiceClient;

        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override string EventName
        {
            get { return "SafetyAndSecurityDeclarationReportGenerated"; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        public override string LinkUri { get; set; }

        /// <summary>
        /// Resolves the cache client once; every report built by this instance reads its data
        /// through it.
        /// </summary>
        public SafetyAndSecurityDeclarationReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
        }

        protected override void GetReportDataSource()
        {
            // On entry ReportDataSource must hold the cache key as a string, and any other type
            // gives a null key. On success the property is later replaced by the header list.
            var reportDataCacheKey = ReferenceData.ReportDataSource as string;
            
            Logger.Debug(x => x.Message("Invoking cache service to get report data for cache key: [{0}]", reportDataCacheKey));
            var jsonReportInformation = m_CacheServiceClient.Get(reportDataCacheKey);
            // A missing or empty entry ends the method with only an error logged, leaving
            // ReferenceData, Key, LinkUri and the report information untouched.
            if (string.IsNullOrEmpty(jsonReportInformation))
            {
                Logger.Error(x => x.Message("Unable to generate Safety and Security report because the cache data was not available for cache key [{0}]", reportDataCacheKey));
                return;
            }

            // Expires the entry right after the read and before deserialising, so the JSON is
            // consumed by this call.
            m_CacheServiceClient.Expire(reportDataCacheKey);
            
            Logger.Debug(x => x.Message("About to deserialise report data"));
            var report = JsonConvert.DeserializeObject<SafetyAndSecurityDeclarationReportData>(jsonReportInformation);

            var reportBindingSource = GetReportDataSource(report);
            ReferenceData.ReportDataSource = new List<SafetyAndSecurityDeclarationDataSource> { reportBindingSource.HeaderDataSource };
            LinkUri = @"\ens\SafetyAndSecurityDeclarationReport";
            Key = ReferenceData.EntityId;
            // Prefix plus local reference number, for example LRN ABC123 gives "S&S (GB)
            // Declaration Report ABC123"; the same text is reused as the title.
            ReferenceData.ReportName = "S&S (GB) Declaration Report " + report.LocalReferenceNumber;
            
            m_ReportInformation = new ReportInformation
            {
                Id = ReferenceData.EntityId,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };

            // Items is empty when the lone item was moved onto the header page, and in that case
            // no child report is added.
            if (reportBindingSource.Items.Any())
            {
                SetupLoiReports(reportBindingSource.Items);
            }
        }

        /// <summary>
        /// Wraps the remaining items in one child report. The caller only calls this with a
        /// non-empty list, since First would throw otherwise. The movement reference is taken from
        /// the first item.
        /// </summary>
        private void SetupLoiReports(IList<SafetyAndSecurityDeclarationLoiDataSource> items)
        {
            var dataSource = new SafetyAndSecurityLoiDataSource
            {
                MovementReferenceNumber = items.First().MovementReferenceNumber,
                Items = items
            };

            IReportReferenceData reportReferenceData = new ReportReferenceData
            {
                ReportName = "SafetyAndSecurityDeclarationLoiReport",
                ReportDataSource = new List<SafetyAndSecurityLoiDataSource> { dataSource },
                ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.SafetyAndSecurityDeclarationReport.SafetyAndSecurityDeclarationLoiReport.repx"
            };

            ReferenceData.ChildReportReferenceData.Add(reportReferenceData);
        }

        /// <summary>
        /// The header must be in ReferenceData before the trial render, because
        /// DetermineIfItemWillFitOnFirstPage renders against ReferenceData. With exactly one item,
        /// that item is placed in ItemOne first, so the render measures the page with it included.
        /// If it fits, the item stays there and is removed from the list; otherwise ItemOne is
        /// emptied and the item goes to the child report. With zero or several items no render
        /// happens: 3 items give an empty ItemOne, a visible band and all 3 in the list.
        /// </summary>
        private SafetyAndSecurityReportBindingSources GetReportDataSource(SafetyAndSecurityDeclarationReportData reportInformation)
        {
            var headerDataSource = SafetyAndSecurityDeclarationDataSource.GenerateSafetyAndSecurityReportHeaderDataSource(reportInformation);
            var loiDataSources = SafetyAndSecurityDeclarationLoiDataSource.CreateFromDeclaration(reportInformation).ToList();
            
            ReferenceData.ReportDataSource = new List<SafetyAndSecurityDeclarationDataSource> { headerDataSource };
            if (loiDataSources.Count == 1)
            {
                headerDataSource.ItemOne = new List<SafetyAndSecurityDeclarationLoiDataSource> { loiDataSources.First() };
                headerDataSource.HideSeeAttachedListOfItemsBand = true;
            }
            if (loiDataSources.Count == 1 && DetermineIfItemWillFitOnFirstPage())
            {
                // Requires the single item's first band-one row to be numbered 1; First throws
                // InvalidOperationException when no item matches.
                var loi = loiDataSources.First(x => x.BandOneDataSource.First().ItemNumber == 1);
                headerDataSource.ItemOne = new List<SafetyAndSecurityDeclarationLoiDataSource> { loi };
                headerDataSource.HideSeeAttachedListOfItemsBand = true;
                loiDataSources.Remove(loi);
            }
            else
            {
                headerDataSource.ItemOne = new List<SafetyAndSecurityDeclarationLoiDataSource>();
                headerDataSource.HideSeeAttachedListOfItemsBand = false;
            }

            return new SafetyAndSecurityReportBindingSources(headerDataSource, loiDataSources);
        }

        /// <summary>
        /// Renders the main template, loaded from the assembly's manifest resources, against the
        /// current ReferenceData; a result of exactly one element counts as fitting. The stream and
        /// the renderer are both disposed afterwards.
        /// </summary>
        private bool DetermineIfItemWillFitOnFirstPage()
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath))
            using (var renderer = new XtraReportRenderer())
            {
                return renderer.Render(stream, ReferenceData).Length == 1;
            }
        }

        /// <summary>
        /// Pairs the header with the items that still need the list-of-items report.
        /// </summary>
        private class SafetyAndSecurityReportBindingSources
        {
            public SafetyAndSecurityDeclarationDataSource HeaderDataSource { get; }
            public IList<SafetyAndSecurityDeclarationLoiDataSource> Items { get; }

            public SafetyAndSecurityReportBindingSources(SafetyAndSecurityDeclarationDataSource headerDataSource, IList<SafetyAndSecurityDeclarationLoiDataSource> items)
            {
                HeaderDataSource = headerDataSource;
                Items = items;
            }
        }
    }
}
