/*
 * Builds the data for a CDS export declaration report from a declaration identifier carried in the
 * reference data. The data-source override fetches report information through the CDS declaration
 * service client and builds a header data source and an item list. A trial render of the template
 * then decides whether the lowest-numbered item can stay on the header page. Items not shown there
 * go into a child list-of-items report added to the reference data. The override also sets the
 * report name, link and key, and stores the report information that is published afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.Common.Renderers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class CdsExportDeclarationReportPrinter : XtraReportPrintingBase
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Stays null until GetReportDataSource runs, so ReportInformationToPublish returns null
        /// before then.
        /// </summary>
        private ReportInformation m_ReportInformation;

        public override bool DeleteOldRecords
        {
            get
            {
                return true;
            }
        }

        public override bool IsCds
        {
            get
            {
                return true;
            }
        }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get
            {
                return true;
            }
        }

        public override string EventName
        {
            get
            {
                return "cdsDeclarationReportGenerated";
            }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get
            {
                return m_ReportInformation;
            }
        }

        public override string LinkUri { get; set; }

        public CdsExportDeclarationReportPrinter(IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        protected override void GetReportDataSource()
        {
            // On entry ReportDataSource holds the identifier DTO, and it must be read here because
            // the steps below overwrite it with the header list.
            var domainEntityIdentifier = EntityIdentifierDtoMapper.ToDomain((EntityIdentifierDto)ReferenceData.ReportDataSource, m_DomainEntitiesProvider);

            var reportInformation =
                m_CdsDeclarationServiceClient.GetReportInformation(domainEntityIdentifier);

            var dataSource = GetReportDataSource(reportInformation);

            // Reassigns the header list, so the main report binds only to the header, with ItemOne
            // reflecting the fit decision.
            ReferenceData.ReportDataSource = new List<ExportDeclarationDataSource> {dataSource.HeaderDataSource};

            LinkUri = @"\cds\CdsExportDeclarationReport";
            Key = domainEntityIdentifier.Id;

            // With a local reference number "LRN1", the name becomes "Export Declaration Report
            // (LRN1)". Otherwise the plain title is used.
            if (reportInformation?.CdsDeclaration != null && !string.IsNullOrEmpty(reportInformation.CdsDeclaration.LocalReferenceNumber))
            {
                ReferenceData.ReportName = "Export Declaration Report (" + reportInformation.CdsDeclaration.LocalReferenceNumber + ")";
            }
            else
            {
                ReferenceData.ReportName = "Export Declaration Report";
            }
            m_ReportInformation = new ReportInformation { Id = domainEntityIdentifier.Id, ReportName = ReferenceData.ReportName, ReportTitle = ReferenceData.ReportName };

            // No child report is added when every item fit on the first page or the declaration
            // had no items.
            if (!dataSource.Items.Any()) return;
            SetupLoiReports(dataSource.Items);
        }

        private void SetupLoiReports(IList<ExportDeclarationLoiDataSource> items)
        {
            // The movement reference number is read from the first remaining item, so this call
            // requires a non-empty list.
            var exportLoiDataSource = new ExportLoiDataSource
            {
                MovementReferenceNumber = items.First().MovementReferenceNumber,
                Items = items
            };

            IReportReferenceData reportReferenceData = new ReportReferenceData();
            reportReferenceData.ReportName = "CdsExportDeclarationLoiReport";
            reportReferenceData.ReportDataSource = new List<ExportLoiDataSource> { exportLoiDataSource };
            // Names the embedded template resource that the child report is rendered from.
            reportReferenceData.ChildTemplatePath =
                "CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport.CdsExportDeclarationLoiReport.repx";

            ReferenceData.ChildReportReferenceData.Add(reportReferenceData);
        }

        private CdsExportReportBindingSources GetReportDataSource(CdsDeclarationReportInformation reportInformation)
        {
            var exportReportHeaderDataSource = ExportDeclarationDataSource.GenerateCdsExportReportHeaderDataSource(reportInformation.CdsDeclaration, reportInformation.ExchangeRates, reportInformation.OrganisationName, reportInformation.SiteName, ReferenceData.Author);

            var exportReportItemsDataSource =
                ExportDeclarationLoiDataSource.CreateFromDeclaration(reportInformation.CdsDeclaration).ToList();

            var firstItem = GetFirstItem(exportReportItemsDataSource);
            var itemOne = new List<ExportDeclarationLoiDataSource> { firstItem };

            // ItemOne and ReportDataSource must be set before the trial render, because
            // DetermineIfItemWillFitOnFirstPage renders the current ReferenceData.
            exportReportHeaderDataSource.ItemOne = itemOne;
            ReferenceData.ReportDataSource = new List<ExportDeclarationDataSource> { exportReportHeaderDataSource };

            var isItemsOnFirstPage = DetermineIfItemWillFitOnFirstPage();

            // If the item fits, it stays in ItemOne and is removed from the list passed to the
            // child report. If it does not fit, ItemOne is emptied and every item goes to the
            // child report.
            if (isItemsOnFirstPage)
            {
                exportReportItemsDataSource.Remove(firstItem);
                exportReportHeaderDataSource.HideSeeAttachedListOfItemsBand = true;
            }
            else
            {
                exportReportHeaderDataSource.ItemOne = new List<ExportDeclarationLoiDataSource>();
                exportReportHeaderDataSource.HideSeeAttachedListOfItemsBand = false;
            }

            return new CdsExportReportBindingSources(exportReportHeaderDataSource, exportReportItemsDataSource);
        }

        /// <summary>
        /// Returns the item whose lowest band-one ItemNumber is smallest. For items with lowest
        /// numbers 3, 1 and 1, the second item is returned because ties keep the earlier item. An
        /// empty list returns null.
        /// </summary>
        private static ExportDeclarationLoiDataSource GetFirstItem(IList<ExportDeclarationLoiDataSource> items)
        {
            ExportDeclarationLoiDataSource firstItem = null;
            var firstItemNumber = -1;

            foreach (var item in items)
            {
                // Each item needs at least one band-one entry, otherwise First throws.
                var itemNumber = item.BandOneDataSource.OrderBy(x => x.ItemNumber).First().ItemNumber;

                // The -1 sentinel makes the first item visited always become the initial
                // candidate.
                if (itemNumber >= firstItemNumber && firstItemNumber != -1)
                {
                    continue;
                }

                firstItemNumber = itemNumber;
                firstItem = item;
            }
            return firstItem;
        }

        private bool DetermineIfItemWillFitOnFirstPage()
        {
            // Renders the main template, loaded from the executing assembly's embedded resources,
            // against the current reference data.
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ReportTemplateFilePath))
            {
                using (var renderer = new XtraReportRenderer())
                {
                    var numberOfRenderedPages = renderer.Render(stream, ReferenceData);

                    // Returns true only when the whole render fits on a single page.
                    return numberOfRenderedPages.Length == 1;
                }
            }
        }

        /// <summary>
        /// Pairs the header data source with the items left over for the child list-of-items
        /// report.
        /// </summary>
        private class CdsExportReportBindingSources
        {
            public ExportDeclarationDataSource HeaderDataSource { get; }

            public IList<ExportDeclarationLoiDataSource> Items { get; }

            public CdsExportReportBindingSources(ExportDeclarationDataSource headerDataSource, IList<ExportDeclarationLoiDataSource> items)
            {
                HeaderDataSource = headerDataSource;
                Items = items;
            }
        }
    }
}
