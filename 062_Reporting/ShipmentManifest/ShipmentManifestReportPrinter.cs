/*
 * Turns a shipment manifest DTO into the rows the report prints. The DTO is mapped to a domain
 * manifest, a header data source is built from it, and one row is derived from that header for
 * each job. A site-level consolidation configuration, fetched through a service client, supplies a
 * header image that all rows share. The method then replaces the incoming data source with the row
 * list and records the link, key and report information that the base class publishes.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;

namespace CYRETIX.Sequoia.Reporting.Reports.ShipmentManifest
{
    public class ShipmentManifestReportPrinter : XtraReportPrintingBase
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ReportInformation m_ReportInformation;

        public override string EventName => "transportationReportGenerated";

        public override bool ShouldRaiseReportReceivedEvent => true;

        public override ReportInformation ReportInformationToPublish => m_ReportInformation;

        public override string LinkUri { get; set; }

        public ShipmentManifestReportPrinter(IServiceClientFactory serviceClientFactory,
                                             IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        protected override void GetReportDataSource()
        {
            // Any other data source type leaves ReferenceData untouched and m_ReportInformation
            // null, so ReportInformationToPublish returns null.
            var shipmentManifestDto = ReferenceData.ReportDataSource as ShipmentManifestDto;

            if (shipmentManifestDto == null)
            {
                return;
            }

            var shipmentManifest = ShipmentManifestDtoMapper.ToDomain(shipmentManifestDto, m_DomainEntitiesProvider);

            var headerDataSource = ShipmentManifestReportDataSource.CreateInitialDataSource(shipmentManifest);

            // Each job gets its own row seeded from the shared header data, so a manifest with no
            // jobs yields an empty list.
            var reportDataSourceList = shipmentManifest.Jobs.Select(job => ShipmentManifestReportDataSource.MapHouseDataToNewDataSource(headerDataSource, job)).ToList();


            var consolidationConfiguration = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>().GetConfiguration(m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(ReferenceData.SiteId));
            // Without a configuration, HeaderImage is left unset. With a configuration whose image
            // bytes are null or empty, every row receives null.
            if (consolidationConfiguration != null)
            {
                var wrapperBmp = GetBitmapFromBytes(consolidationConfiguration.ManifestImage);
                
                // One bitmap instance is assigned to every row; the rows do not get separate
                // copies.
                foreach (var reportDataSource in reportDataSourceList)
                {
                    reportDataSource.HeaderImage = wrapperBmp;
                }
            }

            ReferenceData.ReportDataSource = reportDataSourceList;
            LinkUri = $@"\shipment\shipmentManifest";
            Key = shipmentManifest.Id;

            m_ReportInformation = new ReportInformation
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        private Bitmap GetBitmapFromBytes(byte[] content)
        {
            if (content == null || content.Length == 0)
            {
                return null;
            }

            using (var contents = new MemoryStream(content))
            {
                // Copying into a second Bitmap lets the result outlive the MemoryStream, because
                // GDI+ needs the stream kept open for a bitmap loaded directly from it.
                return new Bitmap(new Bitmap(contents));
            }
        }
    }
}
