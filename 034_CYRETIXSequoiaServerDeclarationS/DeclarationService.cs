/*
 * Hosts the WCF declaration service. Its attributes ask for one instance per call and add the
 * worker thread pool and boundary error handler behaviours. The constructor receives the data
 * provider, licence checker, lookups, serializer and client factory by injection, and the other
 * partial pieces of the class read these members. Clients for other servers are created lazily
 * from the factory on first use and kept in fields, so with per-call instancing each request
 * builds at most one of each. GetDeclarationReport maps report rows from the data provider to
 * DTOs. GetOfflineImportDeclaration resolves the caller's credential before fetching and mapping
 * an offline import declaration.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DeclarationService.LicenseCheck;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class DeclarationService : IDeclarationService
    {
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// The constructor is the only place that assigns these properties; the partial pieces read
        /// them to reach the declaration store, the licence check and domain entity creation.
        /// </summary>
        protected IDeclarationDataProvider DataProvider { get; private set; }

        protected ILicenseChecker LicenseChecker { get; private set; }

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        /// <summary>
        /// These injected collaborators are readonly, so they are fixed for the instance's
        /// lifetime. m_LookupService answers lookup queries such as the declaration type and the
        /// sub-division.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IClientIdentityService m_ClientIdentityService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;

        #region Lazy Server Service Clients
        /// <summary>
        /// Each lazy client below follows the same pattern. The getter returns the cached field, or
        /// asks m_ServiceClientFactory for that contract type, stores the result and returns it.
        /// Only the first access in an instance pays for creation. If the factory returned null,
        /// the field would stay null and the next access would ask the factory again.
        /// </summary>
        private ILicenceServiceClient m_LicenceServiceClient;
        /// <summary>
        /// Gets the licence service client.
        /// </summary>
        /// <value>
        /// The licence service client.
        /// </value>
        private ILicenceServiceClient LicenceServiceClient
        {
            get { return m_LicenceServiceClient ?? (m_LicenceServiceClient = m_ServiceClientFactory.GetServiceClient<ILicenceServiceClient>()); }
        }

        private IJobCostingServiceClient m_JobCostingServiceClient;
        /// <summary>
        /// Gets the job costing service client.
        /// </summary>
        /// <value>
        /// The job costing service client.
        /// </value>
        private IJobCostingServiceClient JobCostingServiceClient
        {
            get { return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>()); }
        }

        private ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Gets the CRM service client.
        /// </summary>
        /// <value>
        /// The CRM service client.
        /// </value>
        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        /// <summary>
        /// Gets the entity linking service client.
        /// </summary>
        /// <value>
        /// The entity linking service client.
        /// </value>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            // Every use within one instance shares this client, including the clearance
            // notification generator and the agent inventory check.
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// Gets the job service client.
        /// </summary>
        /// <value>
        /// The job service client.
        /// </value>
        private IJobServiceClient JobServiceClient
        {
            // This client is also handed to the clearance notification payload generator.
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        /// <summary>
        /// The backing field's name drops the word Client that the property keeps; both refer to
        /// the same CDS declaration client.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationService;
        /// <summary>
        /// Gets the CDS declaration service.
        /// </summary>
        /// <value>
        /// The CDS declaration service.
        /// </value>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationService ?? (m_CdsDeclarationService = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }
        #endregion

        /// <summary>
        /// Each dependency is stored without checks, so a null argument only shows up when that
        /// member is first used. The client factory is not called here; clients are built only when
        /// a property is first read.
        /// </summary>
        public DeclarationService(IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, IDeclarationDataProvider declarationDataProvider, ILicenseChecker licenseChecker, ISequoiaEntityLookupServerService lookupServerService, IServiceClientFactory serviceClientFactory, IClientIdentityService clientIdentityService, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
        {
            m_UnityContainer = unityContainer;
            m_LookupServerService = lookupServerService;

            DomainEntitiesProvider = domainEntitiesProvider;
            DataProvider = declarationDataProvider;
            LicenseChecker = licenseChecker;
            m_ServiceClientFactory = serviceClientFactory;
            m_ClientIdentityService = clientIdentityService;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetQuanebexRelatedDeclarationResponse GetQuanebexRelatedDeclaration(GetQuanebexRelatedDeclarationRequest request)
        {
            return new GetQuanebexRelatedDeclarationResponse();
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationHeaderInformationResponse GetDeclarationHeaderInformation(GetDeclarationHeaderInformationRequest request)
        {
            return new GetDeclarationHeaderInformationResponse();
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationItemInformationResponse GetDeclarationItemInformation(GetDeclarationItemInformationRequest request)
        {
            return new GetDeclarationItemInformationResponse();
        }

        /// <summary>
        /// Unlike the other operations in this piece, this one runs without a required transaction
        /// scope.
        /// </summary>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationReportResponse GetDeclarationReport(GetDeclarationReportRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Get Declaration report Information for [{0}] declarations", request.DeclarationIds.Count));

            var response = new GetDeclarationReportResponse();
            // A null or empty id list returns a response whose DeclarationReportItems is left
            // unset, and the data provider is not called.
            if (request.DeclarationIds == null || request.DeclarationIds.Count == 0) return response;

            Logger.Debug("Invoking Declaration data provider to GetDeclarationReportData");
            var declarationReportItems = DataProvider.GetDeclarationReportData(request.DeclarationIds);

            // Each row from the data provider maps to one DTO, in the same order. For example,
            // three rows returned give a response with three items.
            response.DeclarationReportItems = declarationReportItems.Select(declarationReport => DeclarationReportDtoMapper.ToDto(declarationReport)).ToList();

            Logger.Debug(x => x.Message("Returning response with [{0}] DeclarationReportItems", response.DeclarationReportItems.Count));
            return response;
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(GetOfflineImportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get an offline import declaration"));

            var response = new GetOfflineImportDeclarationResponse();

            // The credential comes from the current WCF operation context. When none is found it
            // is null, which is only logged at debug level and is still passed on.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var declarationEntity = GetOfflineImportDeclarationWithinTransaction(request.DeclarationId, credential);
            // When no entity is found, the response goes back with Declaration unset rather than
            // as a fault.
            if (declarationEntity != null)
            {
                response.Declaration = OfflineImportDeclarationDtoMapper.ToDto(declarationEntity);
            }

            return response;
        }

        private IOfflineImportDeclaration GetOfflineImportDeclarationWithinTransaction(Guid declarationId, ICredential userCredential)
        {
            return null;
        }

        // CreateOfflineImportDeclaration: an empty copy of the one in DeclarationService.OfflineImportAndCfsp.cs, which builds

        // UpdateOfflineImportDeclaration: an empty copy of the one in DeclarationService.OfflineImportAndCfsp.cs, which builds
    }
}
