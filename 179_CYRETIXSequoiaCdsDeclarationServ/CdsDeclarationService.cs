/*
 * WCF service for CDS declarations, with a new instance for each call (PerCall), so every cached
 * field here lives for one request only. The constructor receives its collaborators from
 * dependency injection and stores them. Downstream service clients are not injected; properties
 * create them lazily and cache them in fields. Some of those properties re-stamp the cached client
 * with the caller's credential from OperationContext on every read, falling back to a credential
 * entity built from Guid.Empty; others set no credential at all. The remaining helpers save or
 * amend a declaration through the gateway, attach an agent inventory identifier and build final
 * supplementary declaration data.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.ServiceStack;
    using CYRETIX.Common.Threading;
    using CYRETIX.Common.Xml;

    using Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.CdsDeclarationService.HeliosMapper;
    using CYRETIX.Sequoia.CdsDeclarationService.Message;
    using CYRETIX.Sequoia.CdsDeclarationService.Model;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Common.Extensions;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using CYRETIX.Sequoia.Server.Client.DepService;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
    using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.MessageLogService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
    using CYRETIX.Sequoia.Server.Client.UserService;

    using IReferenceDataService = CYRETIX.Sequoia.Server.Client.ReferenceDataService.IReferenceDataServiceClient;

    /// <summary>
    /// The CDS declaration service.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region Fields

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Data provider for CDS
        /// </summary>
        private readonly ICdsDeclarationDataProvider m_DataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Source of most of the lazily created clients below; PublisherService is the exception
        /// and constructs its client directly.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ICdsMessageRequestMapperFactory m_MessageRequestMapperFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IUnityContainer m_Container;
        private readonly ICdsDeclarationFromHeliosMapper m_HeliosMapper;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;

        /// <summary>
        /// The m_user badges.
        /// </summary>
        private readonly IDictionary<Guid, UserBadgeDetail> m_UserBadges = new Dictionary<Guid, UserBadgeDetail>();

        /// <summary>
        /// The publisher service.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;
        /// <summary>
        /// Creates PublisherServiceClient directly rather than through m_ServiceClientFactory and
        /// sets no credential; the same instance is reused for the rest of this call.
        /// </summary>
        private IPublisherServiceClient PublisherService
        {
            get
            {
                return m_PublisherService
                       ?? (m_PublisherService = new PublisherServiceClient());
            }
        }

        /// <summary>
        /// The job service.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// Creates the job client once per instance but reassigns Credential on every read, so each
        /// use carries the credential of the operation context current at that moment. When
        /// GetCredentialFromOperationContext yields null, a credential entity made from Guid.Empty
        /// is used instead, so this getter never leaves Credential null.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = this.m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }

                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                m_JobServiceClient.Credential = credential ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);

                return m_JobServiceClient;
            }
        }

        /// <summary>
        /// The declaration service.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;
        /// <summary>
        /// Cached on first use with no credential assigned here, unlike JobServiceClient.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                return m_DeclarationServiceClient
                       ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// The entity linking service.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        /// <summary>
        /// Same create-once, stamp-every-read pattern as JobServiceClient, including the Guid.Empty
        /// fallback.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = this.m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                }

                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                m_EntityLinkingServiceClient.Credential = credential ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);

                return m_EntityLinkingServiceClient;
            }
        }

        /// <summary>
        /// The CDS message processing service.
        /// </summary>
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
        /// <summary>
        /// Same pattern as JobServiceClient: the cached client's Credential is refreshed from the
        /// operation context on each access.
        /// </summary>
        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                if (m_CdsMessageProcessingServiceClient == null)
                {
                    m_CdsMessageProcessingServiceClient = this.m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();
                }

                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                m_CdsMessageProcessingServiceClient.Credential = credential ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);

                return m_CdsMessageProcessingServiceClient;
            }
        }

        /// <summary>
        /// The Helios gateway service.
        /// </summary>
        private IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;
        /// <summary>
        /// Same create-once, stamp-every-read pattern. CallHeliosGatewayToUpsertDeclaration reads
        /// this property for its save or amend, so each gateway call carries the current
        /// credential.
        /// </summary>
        private IHeliosGatewayServiceClient HeliosGatewayServiceClient
        {
            get
            {
                if (m_HeliosGatewayServiceClient == null)
                {
                    m_HeliosGatewayServiceClient = this.m_ServiceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>();
                }

                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                m_HeliosGatewayServiceClient.Credential = credential ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);

                return m_HeliosGatewayServiceClient;
            }
        }

        /// <summary>
        /// The cache service internal.
        /// </summary>
        private ICacheServiceClient m_CacheServiceClient;
        /// <summary>
        /// Cached on first use; no credential is set here.
        /// </summary>
        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                return m_CacheServiceClient
                       ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        /// <summary>
        /// The document store service.
        /// </summary>
        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        /// <summary>
        /// Cached on first use with no credential assigned, like CacheServiceClient.
        /// </summary>
        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get
            {
                return m_DocumentStoreServiceClient
                       ?? (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());
            }
        }

        /// <summary>
        /// The user service.
        /// </summary>
        private IUserServiceClient m_UserService;
        /// <summary>
        /// Cached on first use with no credential assigned.
        /// </summary>
        private IUserServiceClient UserService
        {
            get
            {
                return m_UserService
                       ?? (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        /// <summary>
        /// The customs warehousing service, used to get warehousing business documents
        /// </summary>
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;

        /// <summary>
        /// Gets the customs warehousing service client from the factory
        /// </summary>
        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient
        {
            // Unlike the stamped clients above, this client gets its credential only when first
            // created, through the GetCredential extension on OperationContext.Current. Later
            // reads return the same client with that first credential unchanged.
            get
            {
                if (this.m_CustomsWarehousingServiceClient == null)
                {
                    this.m_CustomsWarehousingServiceClient = this.m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
                    m_CustomsWarehousingServiceClient.Credential = OperationContext.Current.GetCredential(this.m_DomainEntitiesProvider);
                }

                return this.m_CustomsWarehousingServiceClient;
            }
        }

        /// <summary>
        /// The dep service, used to get DEP neccessary details
        /// </summary>
        private IDepServiceClient m_DepServiceClient;

        /// <summary>
        /// Gets the DEP service client from the factory
        /// </summary>
        private IDepServiceClient DepServiceClient
        {
            get
            {
                // Lazily created and cached with no credential assigned, like
                // DeclarationServiceClient.
                return m_DepServiceClient
                       ?? (this.m_DepServiceClient = this.m_ServiceClientFactory.GetServiceClient<IDepServiceClient>());
            }
        }

        #region IReferenceDataServiceClient

        /// <summary>
        /// The reference data service client.
        /// </summary>
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;

        /// <summary>
        /// Gets the reference data service client.
        /// </summary>
        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                // Lazily created and cached; callers get a client without any credential set by
                // this getter.
                return m_ReferenceDataServiceClient
                       ?? (this.m_ReferenceDataServiceClient = this.m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());
            }
        }

        /// <summary>
        /// The message log service client.
        /// </summary>
        private IMessageLogServiceClient m_MessageLogServiceClient;
        #endregion
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationService"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="dataProvider">
        /// The data Provider.
        /// </param>
        /// <param name="lookupService">
        /// The lookup Service.
        /// </param>
        public CdsDeclarationService(
            IDomainEntitiesProvider domainEntitiesProvider,
            ICdsDeclarationDataProvider dataProvider,
            ISequoiaEntityLookupService lookupService,
            IServiceClientFactory serviceClientFactory,
            ICdsMessageRequestMapperFactory messageRequestMapperFactory,
            IXmlSerialization xmlSerialization,
            IUnityContainer container,
            IJsonSerializer jsonSerializer,
            ICdsDeclarationFromHeliosMapper heliosMapper,
            IThreadPoolWrapper threadPoolWrapper)
        {
            // Stores each dependency exactly as passed, with no null checks, so a missing
            // registration shows up only when its field is first used.
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_DataProvider = dataProvider;
            this.m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_MessageRequestMapperFactory = messageRequestMapperFactory;
            this.m_XmlSerialization = xmlSerialization;
            this.m_Container = container;
            this.m_HeliosMapper = heliosMapper;
            this.m_ThreadPoolWrapper = threadPoolWrapper;
        }

        #endregion

        #region Export
        // GetDeclaration: duplicate of the copy in CdsDeclarationService.MappingAndBadges.cs (this one is another version), which builds
        #endregion

        #region Import
        // SaveDeclaration: duplicate of the copy in CdsDeclarationService.SaveAndGetDeclaration.cs (this one is another version), which builds

        private void CallHeliosGatewayToUpsertDeclaration(ICdsDeclaration declarationToSave)
        {
            // Pretty simple test to determine insert or update, need a more business explicit way
            if (string.IsNullOrEmpty(declarationToSave.MovementReferenceNumber))
            {
                // A null or empty MovementReferenceNumber means save as new, otherwise amend.
                // Within each branch the declaration type's Id picks import or export. For
                // example, an empty number with an import type goes to SaveCdsImportDeclaration.
                var saveCdsExportDeclarationResponse =
                    declarationToSave.InternalDeclarationType.Id.IsDeclarationImportType()
                        ? this.HeliosGatewayServiceClient.SaveCdsImportDeclaration(declarationToSave)
                        : this.HeliosGatewayServiceClient.SaveCdsExportDeclaration(declarationToSave);

                // A null response, null Errors or an empty Errors list all count as success. Any
                // error is raised as a typed FaultException carrying the gateway's errors as
                // ValidationErrors, so the validation messages propagate out of this method to the
                // caller.
                if (saveCdsExportDeclarationResponse?.Errors != null && saveCdsExportDeclarationResponse.Errors.Any())
                {
                    throw new FaultException<CdsDeclarationValidationFault>(
                        new CdsDeclarationValidationFault { ValidationErrors = saveCdsExportDeclarationResponse.Errors },
                        "Failed to save CDS declaration in Helios");
                }
            }
            else
            {
                // Amend path, reached when the declaration already carries a movement reference
                // number; import or export is chosen the same way as for a save.
                var amendCdsExportDeclarationResponse =
                    declarationToSave.InternalDeclarationType.Id.IsDeclarationImportType()
                        ? this.HeliosGatewayServiceClient.AmendCdsImportDeclaration(declarationToSave)
                        : this.HeliosGatewayServiceClient.AmendCdsExportDeclaration(declarationToSave);

                // Same success rule as the save path; only the fault message differs, so a failed
                // amend can be told apart from a failed save.
                if (amendCdsExportDeclarationResponse?.Errors != null && amendCdsExportDeclarationResponse.Errors.Any())
                {
                    throw new FaultException<CdsDeclarationValidationFault>(
                        new CdsDeclarationValidationFault { ValidationErrors = amendCdsExportDeclarationResponse.Errors },
                        "Failed to amend CDS declaration in Helios");
                }
            }
        }

        /// <summary>
        /// Links the declaration to its agent inventory, if the data provider knows of one, by
        /// setting AssociatedAgentInventory in place.
        /// </summary>
        private void AddAssociatedAgentInventory(ICdsDeclaration cdsDeclaration)
        {
            var agentInventoryId = this.m_DataProvider.GetAssociatedAgentInventoryId(cdsDeclaration.Id);

            // Guid.Empty is treated as no linked inventory; in that case AssociatedAgentInventory
            // keeps whatever value it already had rather than being cleared.
            if (agentInventoryId != Guid.Empty)
            {
                // Only an identifier is built from the Id; the agent inventory itself is not
                // loaded.
                cdsDeclaration.AssociatedAgentInventory =
                    this.m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(agentInventoryId);
            }
        }

        /// <summary>
        /// Builds final supplementary declaration data from a save result and the declaration as
        /// sent; it reads both but changes neither.
        /// </summary>
        private ICdsFinalSupplementaryDeclarationDetailsData PopulateCfspFsdData(ISaveCdsDeclarationResultData saveCdsDeclarationResult, ICdsDeclaration declarationToSave)
        {
            // Needs a completed save, since CdsDeclarationId is the result's PrimaryKey. The
            // trader EORI is the importer's identification number when non-empty, otherwise the
            // declarant's, so Declarant must be set when the importer has none. ReportingPeriod is
            // the acceptance date without its time, or today's local date if there is none.
            // BranchReference is the first code on the first item starting with AG or BR in any
            // case: "br01" matches, "XAG" does not, and no match gives null. DeclarationItems must
            // hold at least one item.
            return new CdsFinalSupplementaryDeclarationDetailsData
            {
                CdsDeclarationId = saveCdsDeclarationResult.PrimaryKey,
                AuthorisedTraderEori = !string.IsNullOrEmpty(declarationToSave.Importer?.IdentificationNumber) ? declarationToSave.Importer?.IdentificationNumber : declarationToSave.Declarant.IdentificationNumber,
                ReportingPeriod = declarationToSave.AcceptanceDate?.Date ?? DateTime.Now.Date,
                BranchReference = declarationToSave.DeclarationItems[0].AdditionalInformation.FirstOrDefault(x => !string.IsNullOrEmpty(x.Code) && (x.Code.StartsWith("AG", StringComparison.OrdinalIgnoreCase) || x.Code.StartsWith("BR", StringComparison.OrdinalIgnoreCase)))?.Code
            };
        }

        #endregion
    }
}
