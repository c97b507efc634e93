/*
 * Builds the standard shipping note print job for a shipment-house, shipment-master or
 * consolidation ocean document. GetReportDataSource reads the identifier DTO, sets the user's
 * credential on a lazily created transportation client and calls SetReportDataSource. That method
 * fetches the document and the site's configuration, maps them into one
 * StandardShippingNoteDataSource and replaces the DTO with it. The mapping also calls the user
 * service for the organisation name, site phone and user name, and adds the configured logo. If
 * the configuration asks for trading conditions, one trading conditions child report is appended,
 * with no page number in its name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.Reports.OceanDocuments;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.OceanDocuments
{
    /// <summary>
    /// Instance fields are filled in during GetReportDataSource and read back through
    /// ReportInformationToPublish.
    /// </summary>
    [Serializable]
    public class StandardShippingNoteReportPrinter : XtraReportPrintingBase
    {
        private ReportInformation m_ReportInformation;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ITransportationServiceClient m_TransportationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IUserServiceClient m_UserServiceClient;
        private string m_TradingConditionsReportName = "OceanDocumentTradingConditionsReport";

        /// <summary>
        /// Resolves to
        /// "CYRETIX.Sequoia.Reporting.Reports.OceanDocuments.OceanDocumentTradingConditions.repx",
        /// the same embedded template name the house bill printer builds with string.Format.
        /// </summary>
        private string m_TradingConditionsChildTemplatePath =
            $"CYRETIX.Sequoia.Reporting.Reports.{nameof(OceanDocuments)}.OceanDocumentTradingConditions.repx";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public StandardShippingNoteReportPrinter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public override bool DeleteOldRecords
        {
            get { return true; }
        }

        public override string LinkUri { get; set; }

        /// <summary>
        /// Each service client is created from the factory on first access and cached for the rest
        /// of this instance.
        /// </summary>
        public ITransportationServiceClient TransportationServiceClient =>
            m_TransportationServiceClient ?? (m_TransportationServiceClient =
                m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>());
        
        public IUserServiceClient UserServiceClient =>
            m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());

        public override bool ShouldRaiseReportReceivedEvent
        {
            get { return true; }
        }

        public override string EventName
        {
            get { return "standardShippingNoteReportGenerated"; }
        }

        public override ReportInformation ReportInformationToPublish
        {
            get { return m_ReportInformation; }
        }

        /// <summary>
        /// The DTO is cast, checked, used for the credential and converted before the report data
        /// is built.
        /// </summary>
        protected override void GetReportDataSource()
        {
            var oceanDocumentIdentifierDto = ReferenceData.ReportDataSource as OceanDocumentIdentifierDto;

            Check.ObjectNotNull(oceanDocumentIdentifierDto, nameof(oceanDocumentIdentifierDto));
            Check.ObjectNotNull(oceanDocumentIdentifierDto.Parent, nameof(oceanDocumentIdentifierDto) + "Parent");

            // Set before any transportation call, so those calls carry the DTO's user id; the user
            // name lookup later uses ReferenceData.UserId.
            SetServiceClientCredential(oceanDocumentIdentifierDto.UserId);

            var oceanDocumentIdentifier = oceanDocumentIdentifierDto.ToDomain(m_DomainEntitiesProvider);

            SetReportDataSource(oceanDocumentIdentifier);
        }

        private void SetServiceClientCredential(Guid userId)
        {
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = userId;

            TransportationServiceClient.Credential = credential;
        }

        private void SetReportDataSource(IOceanDocumentIdentifier oceanDocumentIdentifier)
        {
            // The document is fetched first, so an unsupported document type throws before the
            // configuration is requested.
            var oceanDocument = GetOceanDocument(oceanDocumentIdentifier);
  
            var oceanDocumentationConfiguration =
                TransportationServiceClient.GetOceanDocumentationConfiguration(m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(ReferenceData.SiteId));

            // The single mapped record becomes the main report's only row, replacing the
            // identifier DTO.
            var standardShippingNoteDataSource = GetStandardShippingNoteDataSource(oceanDocument, oceanDocumentationConfiguration);

            ReferenceData.ReportDataSource = new List<StandardShippingNoteDataSource> { standardShippingNoteDataSource };

            LinkUri = OceanDocumentsConstants.LinkStandardShippingNote;

            // The parent id, a shipment or a consolidation, keys both the report and the published
            // information.
            Key = oceanDocumentIdentifier.Parent.Id;

            m_ReportInformation = new ReportInformation
            {
                Id = Key,
                ReportName = ReferenceData.ReportName,
                ReportTitle = ReferenceData.ReportName
            };

            // A missing configuration, or one with trading conditions off, leaves the shipping
            // note without child reports.
            if (oceanDocumentationConfiguration != null && oceanDocumentationConfiguration.PrintTradingConditions)
            {
                AddTradingConditionsReport(oceanDocumentationConfiguration);
            }
        }

        /// <summary>
        /// Builds a trading conditions source from the configuration and adds it as a child under
        /// the fixed name, without a "_n" suffix. The cast requires ReferenceData to be a
        /// ReportReferenceData.
        /// </summary>
        private void AddTradingConditionsReport(IOceanDocumentationConfiguration oceanDocumentationConfiguration)
        {
            var tradingConditionsDataSource = new TradingConditionsDataSource
            {
                TradingConditions = oceanDocumentationConfiguration.TradingConditions
            };

            IReportReferenceData reportReferenceData = new ReportReferenceData();

            reportReferenceData.ReportName = m_TradingConditionsReportName;
            reportReferenceData.ReportDataSource = new List<TradingConditionsDataSource> { tradingConditionsDataSource };
            reportReferenceData.ReferenceNumber = ReferenceData.ReferenceNumber;
            reportReferenceData.ChildTemplatePath = m_TradingConditionsChildTemplatePath;

            ((ReportReferenceData) ReferenceData).ChildReportReferenceData.Add(reportReferenceData);
        }

        private StandardShippingNoteDataSource GetStandardShippingNoteDataSource(IOceanDocument oceanDocument, IOceanDocumentationConfiguration oceanDocumentationConfiguration)
        {
            var dataSource = new StandardShippingNoteDataSource();
            dataSource.InjectFrom(oceanDocument);

            // Both values come from user service lookups and are upper-cased; a null user name
            // becomes an empty string.
            dataSource.NameAndTelephoneNumberOfCompany = GetEnterpriseNameAndContactNumber()?.ToUpper() ?? string.Empty;
            dataSource.NameOfContact = GetUserName()?.ToUpper() ?? string.Empty;

            // Without configuration Image stays unset, so the note gets no logo.
            if (oceanDocumentationConfiguration != null)
            {
                dataSource.Image = GetBitmapFromBytes(oceanDocumentationConfiguration.StandardShippingNoteLogo);
            }

            return dataSource;
        }

        /// <summary>
        /// Joins the organisation name and the enterprise site's phone with " - " only when a phone
        /// exists. A name "X" with phone "123" gives "X - 123"; with an empty phone it gives just
        /// "X".
        /// </summary>
        private string GetEnterpriseNameAndContactNumber()
        {
            Logger.Debug(x => x.Message("About to call user service to retrieve site and organisation information"));
            var organisation = UserServiceClient.GetOrganisation();
            var enterpisteSite = UserServiceClient.GetEnterpriseSite(m_DomainEntitiesProvider.MakeEntityIdentifier<IEnterpriseSite>(ReferenceData.SiteId));
            return $"{organisation.OrganisationName}{(string.IsNullOrEmpty(enterpisteSite.Phone) ? string.Empty : " - ")}{enterpisteSite.Phone}";
        }

        /// <summary>
        /// Looks up the requesting user by ReferenceData.UserId; a null result gives null, which
        /// the caller turns into an empty string.
        /// </summary>
        private string GetUserName()
        {
            Logger.Debug(x => x.Message("About to call user service to retrieve user information"));
            var userInformation = UserServiceClient.GetUserInformationById(ReferenceData.UserId);
            return userInformation?.UserName;
        }

        /// <summary>
        /// Each supported type maps the parent id to the matching entity identifier and service
        /// call; any other type throws ArgumentException.
        /// </summary>
        private IOceanDocument GetOceanDocument(IOceanDocumentIdentifier oceanDocumentIdentifier)
        {
            switch (oceanDocumentIdentifier.DocumentType)
            {
                case OceanDocumentType.ShipmentHouse:
                    return TransportationServiceClient.GetShipmentHouseOceanDocument(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>(oceanDocumentIdentifier.Parent.Id));
                case OceanDocumentType.ShipmentMaster:
                    return TransportationServiceClient.GetShipmentMasterOceanDocument(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment>(oceanDocumentIdentifier.Parent.Id));
                case OceanDocumentType.Consolidation:
                    return TransportationServiceClient.GetConsolidationOceanDocument(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Consolidation.IConsolidation>(oceanDocumentIdentifier.Parent.Id));
                default:
                    throw new ArgumentException("oceanDocumentType");
            }
        }

        /// <summary>
        /// Returns null for null or empty bytes. Otherwise it decodes the image and copies it into
        /// a new Bitmap, because GDI+ needs the stream for a stream-built bitmap and this
        /// MemoryStream is disposed when the using block ends.
        /// </summary>
        private Bitmap GetBitmapFromBytes(byte[] image)
        {
            if (image == null || image.Length == 0)
            {
                return null;
            }

            using (var ms = new MemoryStream(image))
            {
                var i = new Bitmap(ms);
                return new Bitmap(i);
            }
        }
    }
}
