/*
 * Prepares the ocean consolidation manifest report. The incoming DTO on ReferenceData is mapped to
 * a domain manifest and turned into one data source per house shipment. Each source gets the
 * site's manifest logo, and the list is written back over ReferenceData.ReportDataSource. The
 * method also sets the link path, the key and the report information that the overridden
 * properties hand to the base class.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidationManifest
{
    public class OceanConsolidationManifestReportPrinter : XtraReportPrintingBase
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        public override string LinkUri { get; set; }
        /// <summary>
        /// Stays null until GetReportDataSource gets past the DTO type check, so
        /// ReportInformationToPublish returns null before then.
        /// </summary>
        private ReportInformation m_ReportInformation;

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override string EventName
        {
            get { return "oceanConsolidationManifestReportGenerated"; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public OceanConsolidationManifestReportPrinter(IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        protected override void GetReportDataSource()
        {
            // Anything other than the manifest DTO, including null or an already converted list,
            // ends the method with the data source and report information unchanged.
            var oceanConsolidationManifestDto = ReferenceData.ReportDataSource as OceanConsolidationManifestDto;
            if (oceanConsolidationManifestDto == null)
            {
                return;
            }

            var consolidationManifest = OceanConsolidationManifestDtoMapper.ToDomain(oceanConsolidationManifestDto,
                m_DomainEntitiesProvider);
            var initialDataSource = OceanConsolidationManifestReportDataSource.CreateInitialDataSource(consolidationManifest);
            // Each shipment row starts as a copy of the same header; with no shipments, the list
            // is empty.
            var reportDataSources = consolidationManifest.Shipments.Select(shipment =>
                OceanConsolidationManifestReportDataSource.MapHouseDataToNewDataSource(initialDataSource, shipment)).ToList();

            // The logo comes from the ocean documentation configuration for the report's site; a
            // null configuration leaves every row without a header image.
            var client = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
            var documentationConfiguration = client.GetOceanDocumentationConfiguration(m_DomainEntitiesProvider
                .CreateSequoiaEntity<IEntityIdentifier>(ReferenceData.SiteId));
            if (documentationConfiguration != null)
            {
                // The logo is decoded once, and the same bitmap is assigned to every row.
                var logo = GetBitmapFromBytes(documentationConfiguration.OceanManifestLogo);
                foreach (var reportDataSource in reportDataSources)
                {
                    reportDataSource.HeaderImage = logo;
                }
            }

            ReferenceData.ReportDataSource = reportDataSources;
            LinkUri = "\\consolidation\\oceanConsolidationManifest";
            Key = consolidationManifest.ConsolidationId;

            m_ReportInformation = new ReportInformation
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };
        }

        /// <summary>
        /// Returns null for missing or zero-length bytes. A bitmap built over a stream needs that
        /// stream to stay open for its lifetime, so the image is copied into a new bitmap before
        /// the using block disposes the stream.
        /// </summary>
        private Bitmap GetBitmapFromBytes(byte[] content)
        {
            if (content == null || content.Length == 0)
            {
                return null;
            }
            using (MemoryStream imageMemoryStream = new MemoryStream(content))
            {
                Image originalImage = new Bitmap(imageMemoryStream);
                return new Bitmap(originalImage);
            }
        }
    }
}
