using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Configuration;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CompanyFacilities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipping;
using CYRETIX.Sequoia.Common.Domain.Entities.Sites;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.CommercialService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.TransportationService.Mappers;
using CYRETIX.Sequoia.TransportationService.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// This call returns all the data needed in order to generate a standard shipping note (preadvice) document
        /// </summary>
        /// <param name="request">Request to get a standard shipping note</param>
        /// <returns>Response containing all the data needed to generate a standard shipping note</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateStandardShippingNoteResponse GenerateStandardShippingNote(GenerateStandardShippingNoteRequest request)
        {
            #region Sanity Checks

            if (request.ReportName == null)
            {
                var ex = new ArgumentNullException("request.ReportName");
                Logger.Error("Standard Shipping Note generation called with null report name", ex);
                throw new FaultException(ex.Message);
            }

            if (!ReportName.StandardShippingNote.Equals(request.ReportName) &&
                !ReportName.StandardShippingNoteSC.Equals(request.ReportName))
            {
                var ex = new ArgumentException("Standard shipping note called with invalid report name: " + request.ReportName);
                Logger.Error(ex.Message, ex);
                throw new FaultException(ex.Message);
            }

            if (request.ShippingId <= 0)
            {
                var ex = new ArgumentException("Shipment ID must be greater than 0");
                Logger.Error(ex.Message, ex);
                throw new FaultException(ex.Message);
            }

            #endregion

            // Mock up the context in order to create Report Infos and fetch reference data from the data provider

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var userInfo = GetUserInfo(credential, "EO");

            var dataSource = new StandardShippingNoteIdentifierDto
            {
                UserId = credential.UserId,
                ShippingId = request.ShippingId
            };

            var reportInfo = new ReportInfo
            {
                DataSource = dataSource,
                ReportName = request.ReportName,
                SuppressPrint = false
            };

            var generator = new ReportReferenceDataGenerator(m_DomainEntitiesProvider);

            var referenceData = generator.BuildReferenceData(userInfo, reportInfo);

            SerialiseAndSendReferenceData(referenceData);

            return new GenerateStandardShippingNoteResponse();
        }
        
        private void ProcessOceanDocumentPrintRequest(EntityIdentifierDto parentIdentifier, int documentType, string reportName, bool suppressPrint)
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var dataSource = new OceanDocumentIdentifierDto
            {
                Parent = parentIdentifier,
                UserId = credential.UserId,
                DocumentType = documentType
            };

            var userInfo = GetUserInfo(credential, "EO");

            var reportInfo = new ReportInfo { DataSource = dataSource, ReportName = reportName, SuppressPrint = suppressPrint };

            var generator = new ReportReferenceDataGenerator(m_DomainEntitiesProvider);

            var referenceData = generator.BuildReferenceData(userInfo, reportInfo);

            SerialiseAndSendReferenceData(referenceData);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOceanDocumentationConfigurationResponse GetOceanDocumentationConfiguration(
            GetOceanDocumentationConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get ocean document configuration"));
            Logger.Debug(x => x.Message("Getting enterprise ocean document configuration"));
            var enterpriseOceanDocumentationConfiguration =
                TransportationConfigurationServiceClient.GetEnterpriseOceanDocumentationConfiguration();
            Logger.Debug(x => x.Message("Got enterprise configuration with ID: [{0}]",
                enterpriseOceanDocumentationConfiguration == null ? "No Enterprise-level configuration returned" : enterpriseOceanDocumentationConfiguration.Id.ToString()));
            ISiteOceanDocumentationConfiguration siteOceanDocumentationConfiguration = null;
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

        /// <summary>
        /// This call returns the configuration used to generate a Collection Note document
        /// </summary>
        /// <param name="request">Request to get the collection note configuration</param>
        /// <returns>Response containing the Collection Note configuration</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(
            GetCollectionNoteConfigurationRequest request)
        {
            var siteCollectionNoteConfiguration = TransportationConfigurationServiceClient.GetSiteCollectionNoteConfiguration(request.Site.Id);

            int enterpriseId;
            var siteCollectionNoteConfigurationError = OperationContext.Current.ResolveCredentials().Configuration.TryGetValue(Constants.EnterprisIdKey, out enterpriseId);

            if (siteCollectionNoteConfigurationError)
                return new GetCollectionNoteConfigurationResponse { CollectionNoteConfiguration = new CollectionNoteConfigurationDto(siteCollectionNoteConfiguration, enterpriseId)};

            return new GetCollectionNoteConfigurationResponse();
        }

        /// <summary>
        /// This call returns the configuration used to generate a Delivery Note document
        /// </summary>
        /// <param name="request">Request to get the delivery note configuration</param>
        /// <returns>Response containing the Delivery Note configuration</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(
            GetDeliveryNoteConfigurationRequest request)
        {
            var siteDeliveryNoteConfiguration = TransportationConfigurationServiceClient.GetSiteDeliveryNoteConfiguration(request.Site.Id);

            int enterpriseId;
            var siteDeliveryNoteConfigurationError = OperationContext.Current.ResolveCredentials().Configuration.TryGetValue(Constants.EnterprisIdKey, out enterpriseId);

            if (siteDeliveryNoteConfigurationError)
                return new GetDeliveryNoteConfigurationResponse { DeliveryNoteConfiguration = new DeliveryNoteConfigurationDto(siteDeliveryNoteConfiguration, enterpriseId)};

            return new GetDeliveryNoteConfigurationResponse();
        }

        /// <summary>
        /// This will get the setting from the Trading Conditions configuration that will tell us which text to use when printing trading conditions on the documents
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConfiguredTradingConditionsResponse GetConfiguredTradingConditions(GetConfiguredTradingConditionsRequest request)
        {
            var tradingConditionsConfiguration = TransportationConfigurationServiceClient.GetTradingConditionsConfiguration(request.Site.Id);

            int enterpriseId;
            var logisticsJobCostingConfigurationError = OperationContext.Current.ResolveCredentials().Configuration.TryGetValue(Constants.EnterprisIdKey, out enterpriseId);

            if (logisticsJobCostingConfigurationError)
                return new GetConfiguredTradingConditionsResponse { ConfiguredTradingConditions = new ConfiguredTradingConditionsDto(tradingConditionsConfiguration, enterpriseId)};

            return new GetConfiguredTradingConditionsResponse();
        }

        #region AWB

        [OperationBehavior(TransactionScopeRequired = false)]
        public CreateAirWaybillBatchResponse CreateAirWaybillBatch(CreateAirWaybillBatchRequest request)
        {
            return new CreateAirWaybillBatchResponse { AirWaybillBatchItems = m_DataProvider.CreateAirWaybillBatch(request.AirWaybillBatch).ToDto()};
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAirWaybillStockListResponse GetAirWaybillStockList(GetAirWaybillStockListRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get airwaybill stock list"));

            var items = m_DataProvider.GetAirWaybillStockList(request.StockRecordKey);

            return new GetAirWaybillStockListResponse { AirWaybillStockListItems = items != null ? items.Select(x => x.ToDto()).ToList() : null };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public DeleteAirWaybillStockResponse DeleteAirWaybillStock(DeleteAirWaybillStockRequest request)
        {
            return new DeleteAirWaybillStockResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNextAirWaybillNumberFromStockResponse GetNextAirWaybillNumberFromStock(GetNextAirWaybillNumberFromStockRequest request)
        {
            var response = new GetNextAirWaybillNumberFromStockResponse();

            Logger.Debug(x => x.Message("About to get the new airwaybill from stock"));
            var airCarrier = request.AirCarrierLookup.ToDomain(m_DomainEntitiesProvider);
            lock (m_NextAirWaybillNumberLock)
            {
                response.AirWaybillNumber = m_DataProvider.GetNextAirWaybillNumberFromStock(airCarrier.Id);
            }
            return response;
        }
        
        #endregion
    }
}
