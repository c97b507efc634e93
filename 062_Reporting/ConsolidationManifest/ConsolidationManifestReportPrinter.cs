namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidationManifest
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

    /// <summary>
    /// Class ConsolidationManifestReportPrinter.
    /// </summary>
    public class ConsolidationManifestReportPrinter : XtraReportPrintingBase
    {
        #region Fields

        /// <summary>
        /// The service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The m_ domain entities provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The m_ report information
        /// </summary>
        private ReportInformation m_ReportInformation;

        #endregion

        /// <summary>
        /// Gets or sets the link URI.
        /// </summary>
        /// <value>The link URI.</value>
        public override string LinkUri { get; set; }

        /// <summary>
        /// Gets the value of this property to determine whether this report printer should
        /// raise a report received event, which will be handled by the report service
        /// which will subsequently persist this newly generated report to the database.
        /// </summary>
        /// <value><c>true</c> if [should raise report received event]; otherwise, <c>false</c>.</value>
        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the event name.
        /// </summary>
        /// <value>The name of the event.</value>
        public override string EventName
        {
            get { return "transportationReportGenerated"; }
        }

        /// <summary>
        /// Gets the report information to publish.
        /// </summary>
        /// <value>The report information to publish.</value>
        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsolidationManifestReportPrinter" /> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public ConsolidationManifestReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Gets the report data source.
        /// </summary>
        protected override void GetReportDataSource()
        {
            var consolidatuonManifestDto = ReferenceData.ReportDataSource as ConsolidationManifestDto;
            if (consolidatuonManifestDto == null)
            {
                return;
            }

            var consolidationManifestEntity = ConsolidationManifestDtoMapper.ToDomain(consolidatuonManifestDto, m_DomainEntitiesProvider);
      
            var consolidationManifestReportDataSource = ConsolidationManifestReportDataSource.CreateInitialDataSource(consolidationManifestEntity);

            IList<ConsolidationManifestReportDataSource> houseDataSource = 
                consolidationManifestEntity.Shipments.Select(
                    shipment => ConsolidationManifestReportDataSource.MapHouseDataToNewDataSource(consolidationManifestReportDataSource, shipment)).ToList();

            var client = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
            IConsolidationConfiguration configuration = client.GetConfiguration(m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(ReferenceData.SiteId));

            if(configuration != null)
            {
                Bitmap bitmap = GetBitmapFromBytes(configuration.ManifestImage);
                
                foreach(ConsolidationManifestReportDataSource consolidationManifestReportDataSource1 in houseDataSource)
                {
                    consolidationManifestReportDataSource1.HeaderImage = bitmap;
                }
            }

            ReferenceData.ReportDataSource = houseDataSource;
            LinkUri = "\\consolidation\\consolidationManifest";
            Key = consolidationManifestEntity.ConsolidationId;

            m_ReportInformation = new ReportInformation()
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };
        }

        /// <summary>
        /// Indicates whether old records should be deleted from the repository. This functionality
        /// is used when we want to cache the (latest generated version of) report in the repository
        /// but, without having versioning for the reports. (Since version management is not currently
        /// not supported for reports on the server side).
        /// </summary>
        /// <value><c>true</c> if [delete old records]; otherwise, <c>false</c>.</value>
        public override bool DeleteOldRecords
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the bitmap from bytes.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <returns>Returns an instance of type <see cref="Bitmap"/>.</returns>
        private Bitmap GetBitmapFromBytes(byte[] content)
        {
            if (content == null || content.Length == 0)
            {
                return null;
            }

            using (MemoryStream memoryStream = new MemoryStream(content))
            {
                return new Bitmap(new Bitmap(memoryStream));
            }
        }
    }
}
