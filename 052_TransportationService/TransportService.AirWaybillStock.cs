/*
 * This part of the transport service handles ocean document printing, ocean documentation
 * configuration and air waybill stock queries. ProcessOceanDocumentPrintRequest turns a parent
 * identifier, a document type and a report name into report reference data and sends it on. It
 * identifies the caller through the credential taken from the current WCF operation context.
 * GetOceanDocumentationConfiguration fetches the enterprise configuration and, when a site is
 * given, the site configuration, and merges whichever exist into one response. Handing out the
 * next air waybill number is serialised by m_NextAirWaybillNumberLock, the same lock that
 * DeallocateAirWaybillFromStock takes.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.TransportationService.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        // GenerateStandardShippingNote: another version; the copy that builds is in TransportService.ShippingDocuments.cs.
        
        private void ProcessOceanDocumentPrintRequest(EntityIdentifierDto parentIdentifier, int documentType, string reportName, bool suppressPrint)
        {
            // The caller is read from OperationContext.Current, which WCF sets only while a
            // service operation is running.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // The data source carries the parent, the requesting user's Id and the numeric
            // document type into the report request.
            var dataSource = new OceanDocumentIdentifierDto
            {
                Parent = parentIdentifier,
                UserId = credential.UserId,
                DocumentType = documentType
            };

            // The user information is built from the same credential as the data source, so both
            // describe the same user.
            var userInfo = GetUserInfo(credential, "EO");

            // SuppressPrint is passed through unchanged, and this method makes no printing
            // decision of its own.
            var reportInfo = new ReportInfo { DataSource = dataSource, ReportName = reportName, SuppressPrint = suppressPrint };

            var generator = new ReportReferenceDataGenerator(m_DomainEntitiesProvider);

            // The reference data is built first and then serialised and sent. The method returns
            // nothing to its caller.
            var referenceData = generator.BuildReferenceData(userInfo, reportInfo);

            SerialiseAndSendReferenceData(referenceData);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOceanDocumentationConfigurationResponse GetOceanDocumentationConfiguration(
            GetOceanDocumentationConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get ocean document configuration"));
            Logger.Debug(x => x.Message("Getting enterprise ocean document configuration"));
            // The enterprise configuration is always requested and may come back null. The log
            // line below reports that case instead of reading Id.
            var enterpriseOceanDocumentationConfiguration =
                TransportationConfigurationServiceClient.GetEnterpriseOceanDocumentationConfiguration();
            Logger.Debug(x => x.Message("Got enterprise configuration with ID: [{0}]",
                enterpriseOceanDocumentationConfiguration == null ? "No Enterprise-level configuration returned" : enterpriseOceanDocumentationConfiguration.Id.ToString()));
            ISiteOceanDocumentationConfiguration siteOceanDocumentationConfiguration = null;
            // The site configuration is requested only when the request names a site; otherwise it
            // stays null.
            if (request.Site != null)
            {
                Logger.Debug(x => x.Message("Getting site ocean document configuration"));
                siteOceanDocumentationConfiguration =
                    TransportationConfigurationServiceClient.GetSiteOceanDocumentationConfiguration(
                        EntityIdentifierDtoMapper.ToDomain(request.Site, m_DomainEntitiesProvider));
                Logger.Debug(x => x.Message("Got site configuration with ID: [{0}]",
                    siteOceanDocumentationConfiguration == null ? "No Site-level configuration returned" : siteOceanDocumentationConfiguration.Id.ToString()));
            }
            else
            {
                Logger.Debug(x => x.Message("No SiteId passed in. Will not call GetSiteOceanDocumentationConfiguration"));
            }
            // When neither level is present, the response has no Configuration. When at least one
            // exists, both are passed to the mapper, and either of them may be null.
            if (enterpriseOceanDocumentationConfiguration == null && siteOceanDocumentationConfiguration == null)
            {
                Logger.Debug("Enterprise ocean documentation configuration does not exist");
                return new GetOceanDocumentationConfigurationResponse();
            }
            return new GetOceanDocumentationConfigurationResponse()
            {
                Configuration = GetMappedOceanDocumentationConfiguration(enterpriseOceanDocumentationConfiguration, siteOceanDocumentationConfiguration)
            };
        }

        // GetCollectionNoteConfiguration: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // GetDeliveryNoteConfiguration: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // GetConfiguredTradingConditions: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        #region AWB

        // CreateAirWaybillBatch: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAirWaybillStockListResponse GetAirWaybillStockList(GetAirWaybillStockListRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get airwaybill stock list"));

            // StockRecordKey is passed straight to the data provider without any checks.
            var items = m_DataProvider.GetAirWaybillStockList(request.StockRecordKey);

            // A null result from the provider gives a null list in the response, not an empty one.
            return new GetAirWaybillStockListResponse { AirWaybillStockListItems = items != null ? items.Select(x => x.ToDto()).ToList() : null };
        }

        // DeleteAirWaybillStock: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNextAirWaybillNumberFromStockResponse GetNextAirWaybillNumberFromStock(GetNextAirWaybillNumberFromStockRequest request)
        {
            var response = new GetNextAirWaybillNumberFromStockResponse();

            Logger.Debug(x => x.Message("About to get the new airwaybill from stock"));
            // The carrier lookup is mapped outside the lock, so only the data provider call is
            // serialised.
            var airCarrier = request.AirCarrierLookup.ToDomain(m_DomainEntitiesProvider);
            // The lock is shared with DeallocateAirWaybillFromStock, so number allocation never
            // overlaps another allocation or a deallocation that holds the same lock object.
            lock (m_NextAirWaybillNumberLock)
            {
                response.AirWaybillNumber = m_DataProvider.GetNextAirWaybillNumberFromStock(airCarrier.Id);
            }
            return response;
        }
        
        #endregion
    }
}
