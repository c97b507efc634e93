/*
 * This is the core of the partial WCF service class: per-call instancing, the worker thread pool
 * behavior, dependencies injected through the constructor, service clients created lazily, and
 * locks. A second partial block holds the operations for charge lines, sales invoices (save,
 * create, print, generate), sales status, purchase invoice creation and site configuration. With
 * PerCall instancing every request gets a fresh instance, so instance fields and the lazily
 * created clients last for one call only. The static m_SalesInvoiceNumberLock is the only lock
 * shared between requests. The sales invoice operations each build a SalesInvoiceImpl from the
 * same four dependencies and hand the work to it.
 */
using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobCostingService.BatchTransfer;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System;
using System.Linq;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.JobCostingService
{
    [WorkerThreadPoolBehavior]
    
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class JobCostingService : IJobCostingService
    {
        #region Fields

        /// <summary>
        /// These readonly fields are set once in the constructor and are used by every partial file
        /// of the class.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJobCostingHeaderProvider m_JobCostingHeaderProvider;
        private readonly CYRETIX.Common.Xml.IXmlSerialization m_XmlSerialization;
        private readonly IAccountingSystemOutputFormatterFactory m_AccountingSystemOutputFormatterFactory;
        private readonly IFileSystemFactory m_FileSystemFactory;

        /// <summary>
        /// Each client field is filled the first time its property below is read, and stays null
        /// until then.
        /// </summary>
        private ICacheServiceClient m_CacheServiceClient;
        private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private IPublisherServiceClient m_PublisherService;
        private IQuanebexServiceClient m_QuanebexServiceClient;
        private IConsolidationServiceClient m_ConsolidationServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private ICrmServiceClient m_CrmServiceClient;

        #endregion

        #region ServiceClients

        private ICacheServiceClient CacheServiceClient
        {
            // The first read creates the client through the factory, and later reads in the same
            // call reuse it.
            get { return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>()); }
        }
        private IJobCostingConfigurationServiceClient JobCostingConfigurationServiceClient
        {
            get
            {
                return m_JobCostingConfigurationServiceClient ??
                    (m_JobCostingConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingConfigurationServiceClient>());
            }
        }
        /// <summary>
        /// Unlike the other clients, this one has its Credential reset from
        /// OperationContext.Current on every read. It must therefore only be read inside a service
        /// call.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }
                m_JobServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                return m_JobServiceClient;
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        private IQuanebexServiceClient QuanebexServiceClient
        {
            get { return m_QuanebexServiceClient ?? (m_QuanebexServiceClient = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>()); }
        }

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get { return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()); }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
        }

        private IPublisherServiceClient PublisherService
        {
            // This client is constructed directly, not through m_ServiceClientFactory.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        #endregion
        #region Locks
        /// <summary>
        /// Represets Lock object for syncronization In JobCosting Cache
        /// </summary>
        private readonly object m_JobCostingCacheLock = new object();

        /// <summary>
        /// Static, so the lock is shared by all per-call instances. That lets print and generate
        /// run one at a time across concurrent requests in this process.
        /// </summary>
        private static readonly object m_SalesInvoiceNumberLock = new object();

        /// <summary>
        /// This lock belongs to the instance, so with PerCall instancing it only orders code within
        /// one request.
        /// </summary>
        private readonly object m_DeleteJobCostingHeaderLock = new object();
        #endregion
	

        #region Constructors
        /// <summary>
        /// Each dependency is stored without a null check, so a null argument only shows up when it
        /// is first used.
        /// </summary>
        public JobCostingService(IDomainEntitiesProvider domainEntitiesProvider, IJobCostingDataProvider jobCostingDataProvider,
            ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory, IJobCostingHeaderProvider jobCostingHeaderProvider, CYRETIX.Common.Xml.IXmlSerialization xmlSerialization,
            IAccountingSystemOutputFormatterFactory accountingSystemOutputFormatterFactory, IFileSystemFactory fileSystemFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_JobCostingHeaderProvider = jobCostingHeaderProvider;
            m_XmlSerialization = xmlSerialization;
            m_AccountingSystemOutputFormatterFactory = accountingSystemOutputFormatterFactory;
            m_FileSystemFactory = fileSystemFactory;
        }

        #endregion

        #region Methods

        #region ChargeCodes
        // AddChargeCode, GetChargeCode, GetChargeCodes, UpdateChargeCode: copies of another version (other request members); the ones that build are in JobCostingService.ChargeCodesAndRates.cs
        #endregion

        #region Exchange Rates

        // GetExchangeRates, GetExchangeRate, UpdateExchangeRate, AddExchangeRate: copies of another version (other request members); the ones that build are in JobCostingService.ChargeCodesAndRates.cs
        #endregion

        #region Terms of payment

        // GetAllTermsOfPayment, GetTermsOfPayment, UpdateTermsOfPayment: copies of another version (other request members); the ones that build are in JobCostingService.TermsAndVatCodes.cs
        #endregion
	
        #endregion
    }
}

namespace CYRETIX.Sequoia.JobCostingService {

    public partial class JobCostingService : IJobCostingService {
        #region IJobCostingService Members
        /// <summary>
        /// The header id is taken straight from EntityId without going through the identifier
        /// mapper.
        /// </summary>
        public GetChargeLinesResponse GetChargeLines(GetChargeLinesRequest request) {
            Logger.Debug(
              x => x.Message(string.Format("Request received to retrieve Charge Lines for Job Costing Header ID: [{0}] ",
                                           request.JobCostingHeaderIdentifier.EntityId)));

            IList<IChargeLineData> chargeLines = m_JobCostingDataProvider.GetChargeLines(request.JobCostingHeaderIdentifier.EntityId);

            if (chargeLines != null && chargeLines.Any()) {
                var chargeLine = new ChargeLineImpl(m_JobCostingDataProvider);
                // Server-generated charge lines are checked on the data records before any DTO
                // mapping.
                chargeLine.CheckServerGeneratedChargeLines(chargeLines);
                var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();

                return new GetChargeLinesResponse {
                    ChargeLines = chargeLines.Select(x => x.ToDto(m_LookupService, m_DomainEntitiesProvider, lookupCaches)).ToList()
                };
            }

            // A null or empty list gives a response with ChargeLines unset.
            return new GetChargeLinesResponse();
        }

        /// <summary>
        /// The invoice is saved first, and only then is the event published, so subscribers hear
        /// only about invoices that were persisted.
        /// </summary>
        public SaveSalesInvoiceResponse SaveSalesInvoice(SaveSalesInvoiceRequest request) {
            var salesInvoice = SalesInvoiceDtoMapper.ToDomain(request.SalesInvoice, m_DomainEntitiesProvider);
            var salesInvoiceImpl = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);
            var savedInvoice = salesInvoiceImpl.SaveSalesInvoice(salesInvoice);

            //Convert the sales invoice to ISalesInvoiceData to Get the Distinct Job Costing Id
            var salesInvoicedata = salesInvoice.ToData();
            // The job costing header ids come from the request's invoice converted to data, not
            // from the saved result.
            var jobCostingIds = salesInvoiceImpl.GetDinstinctjobCostingHeaderIds(salesInvoicedata);

            // SavedSales reads Sale.Id from every charge line of the saved invoice, so each line
            // must have a Sale.
            var pubsubEvent = new SalesInvoiceSavedEvent {
                JobCostingHeaderIds = jobCostingIds,
                SalesInvoiceId = savedInvoice.Id,
                SavedSales = savedInvoice.ChargeLines.Select(x => x.Sale.Id).ToList()
            };
            // The event is binary-serialized and published under the name
            // "salesInvoiceSavedEvent".
            PublishPubSubEvents(pubsubEvent.BinarySerializeObject(), "salesInvoiceSavedEvent");

            return new SaveSalesInvoiceResponse {
                SavedSalesInvoice = savedInvoice.ToDto()
            };
        }

        public CreateSalesInvoiceResponse CreateSalesInvoice(CreateSalesInvoiceRequest request) {
            Logger.Debug(x => x.Message("Received a request to Create a Sales Invoice"));

            var requestedJobLevelSalesInvoiceHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);
            // SalesInvoiceImpl builds the new invoice for the given header, and it is returned
            // only as a DTO.
            var salesInvoice = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider).ConstructSalesInvoice(requestedJobLevelSalesInvoiceHeaderIdentifier);
            return new CreateSalesInvoiceResponse {
              SalesInvoice = salesInvoice.ToDto()
            };
        }

        public PrintSalesInvoiceResponse PrintSalesInvoice(PrintSalesInvoiceRequest request) {
            Logger.Debug(x => x.Message("Received a request to Print a Sales Invoice"));

            var salesInvoice = SalesInvoiceDtoMapper.ToDomain(request.SalesInvoice, m_DomainEntitiesProvider);

            // Consolidated invoices are refused here, before the invoice number lock is taken.
            if (salesInvoice.IsConsolidated == true)
            {
              throw new InvalidOperationException("Cannot generate a standard invoice when the sales invoice is consolidated");
            }

            var salesInvoiceImpl = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);

            // Printing passes false and generating passes true to the same method. Both hold the
            // static number lock, so only one of them runs at a time in this process.
            lock (m_SalesInvoiceNumberLock) {
              salesInvoiceImpl.GeneratePrintSalesInvoice(salesInvoice, false);
            }

            return new PrintSalesInvoiceResponse();
        }

        public GenerateSalesInvoiceResponse GenerateSalesInvoice(GenerateSalesInvoiceRequest request) {
            Logger.Debug(x => x.Message("Received a request to Generate a Sales Invoice"));

            var salesInvoice = SalesInvoiceDtoMapper.ToDomain(request.SalesInvoice, m_DomainEntitiesProvider);

            // The same consolidated check as in PrintSalesInvoice, written against a plain bool.
            if (salesInvoice.IsConsolidated)
            {
              throw new InvalidOperationException("Cannot generate a standard invoice when the sales invoice is consolidated");
            }

            var salesInvoiceImpl = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);

            lock (m_SalesInvoiceNumberLock) {
              salesInvoiceImpl.GeneratePrintSalesInvoice(salesInvoice, true);
            }

            return new GenerateSalesInvoiceResponse();
        }

        /// <summary>
        /// With an empty SalesIdentifiers list the provider is not called, and an empty response
        /// still comes back.
        /// </summary>
        public UpdateSalesStatusResponse UpdateSalesStatus(UpdateSalesStatusRequest request) {
            var salesIdentifiers =
              request.SalesIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            var status = request.SaleStatus.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(
              x =>
              x.Message("Received a request to Update Sales Status for Sales: {0} to status: [{1}]",
                        string.Join(", ", salesIdentifiers.Select(y => y.Id.ToString())), status.Description));
            // Despite its name, this list holds the sale ids.
            var currentHeaderId =
                   salesIdentifiers.Select(x => x.Id).ToList();

            if (currentHeaderId.Any()) {
                m_JobCostingDataProvider.UpdateSalesStatus(currentHeaderId, status.Id);
            }

            return new UpdateSalesStatusResponse();
        }

        public CreatePurchaseInvoiceResponse CreatePurchaseInvoice(CreatePurchaseInvoiceRequest request) { 
            IPurchaseInvoice purchaseInvoice = PurchaseInvoiceDtoMapper.ToDomain(request.PurchaseInvoice, m_DomainEntitiesProvider);
             
             Logger.Debug(x => x.Message("Processing Request to Create a Purcahse Invoice"));
 
             // Every validation message is collected and sent back in one
             // PurchaseInvoiceValidationFault before anything is saved.
             var purchaseInvoiceValidationResult = ValidatePurchaseInvoice(purchaseInvoice);
             if (purchaseInvoiceValidationResult.Any()) {
                 throw new FaultException<PurchaseInvoiceValidationFault>(
                   new PurchaseInvoiceValidationFault { ValidationErrors = purchaseInvoiceValidationResult },
                   new FaultReason("Create Purchase Invoice failed validation"));
             }
 
             // The status is loaded by a fixed id and overrides any status supplied in the
             // request.
             var pendingApprovalPurchaseInvoiceStatus = m_LookupService.GetSingleLookup<IPurchaseInvoiceStatusLookup>("Id = '{0}'", "4CFFA82C-90D3-4134-BCEA-394C718594FA");
             purchaseInvoice.PurchaseInvoiceStatus = pendingApprovalPurchaseInvoiceStatus;
             // Created and modified are set to the same user from the current operation context
             // and to near-identical local times.
             purchaseInvoice.CreatedOn = DateTime.Now;
             purchaseInvoice.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
             purchaseInvoice.ModifiedOn = DateTime.Now;
             purchaseInvoice.ModifiedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
 
             Logger.Debug(x => x.Message("About to call data provider to create new purchase invoice"));
             var dataResponse = m_JobCostingDataProvider.CreatePurchaseInvoice(PurchaseInvoiceExtensions.ToData(purchaseInvoice));
             // The id assigned by the provider is copied back so that the returned DTO carries it.
             purchaseInvoice.Id = dataResponse.PurchaseInvoiceId;
 
             return new CreatePurchaseInvoiceResponse { PurchaseInvoice = PurchaseInvoiceDtoMapper.ToDto(purchaseInvoice) };
        }


        public GetJobCostingSiteConfigurationResponse GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request) {
            var siteIdentifier = EntityIdentifierDtoMapper.ToDomain(request.SiteIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to GetSiteConfiguration for SiteID: [{0}]", siteIdentifier.Id));
             
            // The configuration comes from the configuration service client, not the local data
            // provider, and a null result is returned as null.
            IJobCostingSiteConfiguration jobCostingSiteConfiguration = JobCostingConfigurationServiceClient.GetSiteConfiguration(siteIdentifier);
            return new GetJobCostingSiteConfigurationResponse { JobCostingSiteConfiguration = (jobCostingSiteConfiguration != null) ? JobCostingSiteConfigurationDtoMapper.ToDto(jobCostingSiteConfiguration) : null };
        }

        #endregion
    }
}
