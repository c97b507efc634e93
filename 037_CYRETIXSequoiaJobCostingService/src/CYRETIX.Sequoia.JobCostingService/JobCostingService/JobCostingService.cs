using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.JobCosting;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobCostingService.BatchTransfer;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.ExceptionHandling.FaultException;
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

namespace CYRETIX.Sequoia.JobCostingService
{
    [WorkerThreadPoolBehavior]
    
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class JobCostingService : IJobCostingService
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJobCostingHeaderProvider m_JobCostingHeaderProvider;
        private readonly CYRETIX.Common.Xml.IXmlSerialization m_XmlSerialization;
        private readonly IAccountingSystemOutputFormatterFactory m_AccountingSystemOutputFormatterFactory;
        private readonly IFileSystemFactory m_FileSystemFactory;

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

        private readonly object m_SalesInvoiceNumberLock = new object();

        private readonly object m_DeleteJobCostingHeaderLock = new object();
        #endregion
	

        #region Constructors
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
        [OperationBehavior(TransactionScopeRequired = true)]
        public AddChargeCodeResponse AddChargeCode(AddChargeCodeRequest request)
        {
            if (request.ChargeCode == null)
            {
                throw new InvalidRequestArgumentException("chargeCode", "AddChargeCodeRequest");
            }

            using (m_DomainEntitiesProvider.GetInstance<IChargeCodeContext>(request.ChargeCode, request.ChargeCode.Id, ChargeCodeAccessMode.Save))
            {
                var chargeCode = m_JobCostingDataProvider.AddChargeCode(request.ChargeCode);
                return new AddChargeCodeResponse(chargeCode);
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetChargeCodeResponse GetChargeCode(GetChargeCodeRequest request)
        {
            var chargeCode = m_JobCostingDataProvider.GetChargeCodeById(request.ChargeCode.Id, request.ChargeCode.CompanyId);
            return new GetChargeCodeResponse(chargeCode);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetChargeCodesResponse GetChargeCodes(GetChargeCodesRequest request)
        {
            var chargeCode = m_JobCostingDataProvider.GetChargeCodes(
                request.RequestArguments.Options,
                request.RequestArguments.SearchOptions.NameContains);
            return new GetChargeCodesResponse(chargeCode);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateChargeCodeResponse UpdateChargeCode(UpdateChargeCodeRequest request)
        {
            if (request.ChargeCode == null)
            {
                throw new InvalidRequestArgumentException("chargeCode", "UpdateChargeCodeRequest");
            }
            using (m_DomainEntitiesProvider.GetInstance<IChargeCodeContext>(request.ChargeCode, request.ChargeCode.Id, ChargeCodeAccessMode.Save))
            {
                var chargeCode = m_JobCostingDataProvider.UpdateChargeCode(request.ChargeCode);
                return new UpdateChargeCodeResponse(chargeCode);
            }
        }
        #endregion

        #region Exchange Rates

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetExchangeRatesResponse GetExchangeRates(GetExchangeRatesRequest request)
        {
            var exchangeRates = m_JobCostingDataProvider.GetExchangeRates(request.RequestArguments.Options, request.RequestArguments.SearchOptions.NameContains);
            return new GetExchangeRatesResponse(exchangeRates);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetExchangeRateResponse GetExchangeRate(GetExchangeRateRequest request)
        {
             var exchangeRate = m_JobCostingDataProvider.GetExchnageRate(request.ExchangeRateId, request.ExchangeRateCode);
             return new GetExchangeRateResponse(exchangeRate);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateExchangeRateResponse UpdateExchangeRate(UpdateExchangeRateRequest request)
        {
            var exchangeRate = m_JobCostingDataProvider.UpdateExchangeRate(request.ExchangeRate);
            return new UpdateExchangeRateResponse(exchangeRate);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public AddExchangeRateResponse AddExchangeRate(AddExchangeRateRequest request)
        {
            var exchangeRate = m_JobCostingDataProvider.AddExchangeRate(request.ExchangeRate);
            return new AddExchangeRateResponse(exchangeRate);
        }
        #endregion

        #region Terms of payment

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAllTermsOfPaymentResponse GetAllTermsOfPayment(GetAllTermsOfPaymentRequest request)
        {
            var paymentTerms = m_JobCostingDataProvider.GetAllTermsOfPayment(
                request.RequestArguments.Options,
                request.RequestArguments.SearchOptions.NameContains);
            return new GetAllTermsOfPaymentResponse(paymentTerms);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetTermsOfPaymentResponse GetTermsOfPayment(GetTermsOfPaymentRequest request)
        {
            var termsOfPayment = m_JobCostingDataProvider.GetTermsOfPayment(request.TermsOfPayment.Id, request.TermsOfPayment.Name);
            return new GetTermsOfPaymentResponse(termsOfPayment);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateTermsOfPaymentResponse UpdateTermsOfPayment(UpdateTermsOfPaymentRequest request)
        {
            var paymentTerms = m_JobCostingDataProvider.UpdateTermsOfPayment(request.TermsOfPayment);
            return new UpdateTermsOfPaymentResponse(paymentTerms);
        }
        #endregion
	
        #endregion
    }
}
