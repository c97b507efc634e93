/*
 * Builds the data for a CDS import declaration report. It maps the incoming entity identifier to a
 * domain identifier, fetches the declaration's report information from the CDS service, and builds
 * a header data source plus a list of item data sources. The item with the lowest item number goes
 * on the first page only when a trial render of the main template stays on one page; the remaining
 * items go to a child list-of-items report. ReferenceData is shared state: it carries the
 * identifier in and the built sources, name and child reports out.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

    #endregion

    public class CdsDeclarationReportPrinter : XtraReportPrintingBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Resolves the CDS declaration service client once; the domain entities provider is kept
        /// for mapping identifiers.
        /// </summary>
        public CdsDeclarationReportPrinter(
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        #endregion

        #region Properties

        public override bool DeleteOldRecords => true;

        public override bool IsCds => true;

        public override bool ShouldRaiseReportReceivedEvent => true;

        public override string EventName => "cdsDeclarationReportGenerated";

        /// <summary>
        /// Null until GetReportDataSource has run, since the field is only set there.
        /// </summary>
        public override ReportInformation ReportInformationToPublish => this.m_ReportInformation;

        public override string LinkUri { get; set; }

        #endregion

        #region Methods

        protected override void GetReportDataSource()
        {
            // On entry ReportDataSource must hold an EntityIdentifierDto, or the cast throws; it
            // is replaced by the header source below, so one ReferenceData serves one run.
            var entityIdentifier = EntityIdentifierDtoMapper.ToDomain(
                (EntityIdentifierDto)ReferenceData.ReportDataSource,
                this.m_DomainEntitiesProvider);
            var reportInformation = this.m_CdsDeclarationServiceClient.GetReportInformation(entityIdentifier);

            var reportSources = this.GetReportDataSource(reportInformation);
            // Reassigns the same header source already set during the fit test, now as the main
            // report's final data source.
            ReferenceData.ReportDataSource = new List<ImportDeclarationDataSource> { reportSources.HeaderDataSource };
            this.LinkUri = "\\cds\\CdsImportDeclarationReport";
            this.Key = entityIdentifier.Id;

            // A non-empty local reference number is appended in brackets, e.g. "ABC1" gives
            // "Import Declaration Report (ABC1)".
            if (reportInformation?.CdsDeclaration != null
                && !string.IsNullOrEmpty(reportInformation.CdsDeclaration.LocalReferenceNumber))
            {
                ReferenceData.ReportName = "Import Declaration Report (" + reportInformation.CdsDeclaration.LocalReferenceNumber + ")";
            }
            else
            {
                ReferenceData.ReportName = "Import Declaration Report";
            }

            // Built after the name is chosen so the published name and title match the report.
            this.m_ReportInformation = new ReportInformation
            {
                Id = entityIdentifier.Id,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName,
            };

            // Nothing is left for a list-of-items report when the only item fitted on the first
            // page or there were none.
            if (!reportSources.Items.Any())
            {
                return;
            }

            this.SetupLoiReports(reportSources.Items);
        }

        /// <summary>
        /// Adds one child report holding all remaining items, titled by the first item's movement
        /// reference number; the list must be non-empty, as First() throws otherwise.
        /// </summary>
        private void SetupLoiReports(IList<ImportDeclarationLoiDataSource> items)
        {
            var item = new LoiDataSource
            {
                MovementReferenceNumber = items.First().MovementReferenceNumber,
                Items = items
            };

            IReportReferenceData reportReferenceData = new ReportReferenceData();
            reportReferenceData.ReportName = "CdsDeclarationLoiReport";
            reportReferenceData.ReportDataSource = new List<LoiDataSource> { item };
            reportReferenceData.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport.CdsImportDeclarationLoiReport.repx";

            ReferenceData.ChildReportReferenceData.Add(reportReferenceData);
        }

        private CdsImportReportBindingSources GetReportDataSource(CdsDeclarationReportInformation reportInformation)
        {
            var reportInfo = new CdsDeclarationTaxInformation
            {
                ItemTaxDetails = reportInformation.CdsNotificationTaxDetails,
                PaymentReference = reportInformation.PaymentReference,
                TaxTypes = reportInformation.TaxTypes,
                BankDetails = reportInformation.BankDetails
            };

            // True when any additional fiscal reference has role exactly "FR1" (case-sensitive);
            // the flag shapes both the header and the item sources.
            bool isMasterOrAgent = reportInformation.CdsDeclaration.AdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role));

            var sources = ImportDeclarationDataSource.GenerateCdsImportReportHeaderDataSource(
                reportInformation.CdsDeclaration,
                reportInformation.ExchangeRates,
                reportInformation.OrganisationName,
                reportInformation.SiteName,
                reportInfo,
                isMasterOrAgent,
                ReferenceData.Author);

            IList<ImportDeclarationLoiDataSource> items = ImportDeclarationLoiDataSource.CreateFromDeclaration(
                reportInformation.CdsDeclaration,
                reportInformation.ExchangeRates,
                reportInformation.CdsNotificationTaxDetails,
                isMasterOrAgent).ToList();

            // Picks the item with the lowest item number as the candidate for the first page.
            var firstItem = GetFirstItem(items);

            sources.ItemOne = new List<ImportDeclarationLoiDataSource> { firstItem };

            // Must be set before the fit test, because the trial render reads ReferenceData.
            ReferenceData.ReportDataSource = new List<ImportDeclarationDataSource> { sources };

            // Trial-renders the header with the candidate item included.
            bool canFitOnPage = DetermineIfItemWillFitOnFirstPage();
            if (!canFitOnPage)
            {
                // Too long: the first page gets no item and shows the see-attached band, so every
                // item, the candidate included, goes to the list-of-items report.
                sources.ItemOne = new List<ImportDeclarationLoiDataSource>();
                sources.HideSeeAttachedListOfItemsBand = false;
            }
            else
            {
                // Fits: the candidate stays on the first page and is dropped from the list so it
                // is not printed twice.
                items.Remove(firstItem);
                sources.HideSeeAttachedListOfItemsBand = true;
            }

            return new CdsImportReportBindingSources(sources, items);
        }

        private Guid GetUserId(ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.ModifiedBy != null && cdsDeclaration.ModifiedBy != Guid.Empty)
            {
                return cdsDeclaration.ModifiedBy.Value;
            }

            return cdsDeclaration.CreatedBy;
        }

        /// <summary>
        /// Returns the item whose smallest ItemNumber is lowest; ties keep the earlier item, e.g.
        /// lows of 3, 1, 1 pick the second. An empty list gives null, and an item with no
        /// BandOneDataSource entries makes First() throw.
        /// </summary>
        private static ImportDeclarationLoiDataSource GetFirstItem(IList<ImportDeclarationLoiDataSource> items)
        {
            ImportDeclarationLoiDataSource firstItem = null;
            var minItemLine = -1;
            foreach (var currentItem in items)
            {
                int itemLine = currentItem.BandOneDataSource.OrderBy(x => x.ItemNumber).First().ItemNumber;
                // -1 marks that no item has been seen yet.
                if (itemLine < minItemLine || minItemLine == -1)
                {
                    minItemLine = itemLine;
                    firstItem = currentItem;
                }
            }

            return firstItem;
        }

        /// <summary>
        /// Loads the main template from this assembly's embedded resources and renders it with the
        /// current ReferenceData; a result of length one is taken as a single page.
        /// </summary>
        private bool DetermineIfItemWillFitOnFirstPage()
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(this.ReportTemplateFilePath))
            {
                using (var renderer = new CYRETIX.Sequoia.Reporting.Common.Renderers.XtraReportRenderer())
                {
                    var content = renderer.Render(stream, this.ReferenceData);

                    return content.Length == 1;
                }
            }
        }

        #endregion

        #region CdsImportReportBindingSources

        /// <summary>
        /// Pairs the header source with the items left for the list-of-items report.
        /// </summary>
        private class CdsImportReportBindingSources
        {
            #region Constructors and Destructors

            public CdsImportReportBindingSources(
                ImportDeclarationDataSource headerDataSource,
                IList<ImportDeclarationLoiDataSource> items)
            {
                this.HeaderDataSource = headerDataSource;
                this.Items = items;
            }

            #endregion

            #region Public Properties

            public ImportDeclarationDataSource HeaderDataSource { get; }

            public IList<ImportDeclarationLoiDataSource> Items { get; }

            #endregion
        }

        #endregion

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private ReportInformation m_ReportInformation;
    }
}
