/*
 * Builds the data for a consignment security declaration report from the entity identifier that
 * the request carries. GetReportDataSource first puts the requesting user's credential on the
 * transportation client and then fetches the declaration and the site's configuration. It replaces
 * ReferenceData.ReportDataSource with a one-item list and sets LinkUri, Key and the
 * ReportInformation that ReportInformationToPublish returns.
 */
using System.Collections.Generic;
using System.Drawing;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsignmentSecurityDeclaration
{
    public class ConsignmentSecurityDeclarationReportPrinter : XtraReportPrintingBase
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// Stays null until GetReportDataSource runs to its end, so it is still null when the
        /// request's data source is not an EntityIdentifierDto.
        /// </summary>
        private ReportInformation m_ReportInformation = null;

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override string LinkUri { get; set; }

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override string EventName
        {
            get { return "transportationReportGenerated"; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        public ConsignmentSecurityDeclarationReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
        }

        protected override void GetReportDataSource()
        {
            var userIdentity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            userIdentity.UserId = ReferenceData.UserId;
            // The credential is set before either service call so both calls run as the requesting
            // user.
            m_TransportationServiceClient.Credential = userIdentity;

            var entityIdentifierDto = ReferenceData.ReportDataSource as EntityIdentifierDto;
            // A null or non-EntityIdentifierDto data source returns early and leaves
            // ReportDataSource, LinkUri, Key and the report information unchanged.
            if (entityIdentifierDto == null)
            {
                return;
            }
            IEntityIdentifier identifierParams = EntityIdentifierDtoMapper.ToDomain(entityIdentifierDto, m_DomainEntitiesProvider);

            IConsignmentSecurityDeclaration declaration = m_TransportationServiceClient.GetConsignmentSecurityDeclaration(identifierParams);

            // The configuration is looked up by the request's SiteId, not by the declaration, so
            // every declaration from one site gets the same header.
            var configuration = m_TransportationServiceClient.GetConsignmentSecurityDeclarationConfiguration(m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(ReferenceData.SiteId));

            var reportDataSourceItem = ConsignmentSecurityDeclarationDataSource.CreateFromConsignmentSecurityDeclaration(declaration);
            if (configuration != null)
            {
                reportDataSourceItem.HeaderImage = GetBitmapFromBytes(configuration.HeaderContent);
            }

            ReferenceData.ReportDataSource = new List<ConsignmentSecurityDeclarationDataSource>() { reportDataSourceItem };

            LinkUri = @"\transportation\consignmentSecurityDeclaration";
            // The declaration's parent id becomes the Key and also the Id of the published report
            // information.
            Key = declaration.Parent.Id;
            m_ReportInformation = new ReportInformation() { Id = this.Key, ReportName = ReferenceData.ReportName, ReportTitle = ReferenceData.ReportName };
        }

        private Bitmap GetBitmapFromBytes(byte[] content)
        {
            // Null or empty content gives no header image instead of a stream or image error.
            if (content == null || content.Length == 0)
            {
                return null;
            }

            using (var memoryStream = new System.IO.MemoryStream(content))
            {
                // A Bitmap read from a stream needs that stream to stay open, so it is copied into
                // a new Bitmap before the using block disposes the MemoryStream.
                return new Bitmap(new Bitmap(memoryStream));
            }
        }
    }
}
