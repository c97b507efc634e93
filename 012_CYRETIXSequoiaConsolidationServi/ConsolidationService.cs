/*
 * Serves consolidation requests as a WCF service whose instance is created per call, so any client
 * cached in a field here lives only for one request. The constructor stores the injected data
 * providers, lookup, factory, identity and XML services. The remote service clients are created on
 * first use, mostly through the injected factory. Two of them take their credential from the
 * current operation context at that moment. GetCtStatus shows the usual flow: it turns the
 * request's identifier into a domain identifier, asks the entity-linking service for the linked
 * shipments, and, when there are any, asks the shipment service for their community transit status
 * and maps it back to a DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using PostSharp.Aspects;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Utilities;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.ConsolidationService
{
    /// <summary>
    /// Validates a consolidation, and returns a collection of errors and warnings if applicable.
    /// Implements Validating Data Transfer Object (VDTO)
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class ConsolidationService : IConsolidationService
    {
        #region Fields
        /// <summary>
        /// The publisher service client proxy class.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;

        /// <summary>
        /// Injected collaborators are readonly and set once in the constructor; the client fields
        /// without readonly start null and are read, and in most cases filled, by the lazy
        /// properties below.
        /// </summary>
        private readonly IConsolidationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IConsolidationConfigurationServiceClient m_ConsolidationConfigurationServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ICacheServiceClient m_CacheServiceClient;
        private ICcsukConfigurationServiceClient m_CcsukConfigurationServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;
        private readonly IXmlSerialization m_XmlSerialisation;
        private readonly IConsolidationAssociationDataProvider m_ConsolidationAssociationDataProvider;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;

        #endregion

        #region Properties
        /// <summary>
        /// The publisher service.
        /// </summary>
        protected IPublisherServiceClient PublisherService
        {
            // Builds a PublisherServiceClient directly instead of asking m_ServiceClientFactory,
            // and keeps it for the rest of this per-call instance.
            get {return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());}
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ConsolidationService class.
        /// </summary>
        public ConsolidationService(
            IConsolidationDataProvider dataProvider, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaEntityLookupService lookupService, 
            IServiceClientFactory serviceClientFactory, 
            IClientIdentityService clientIdentityService,
            IXmlSerialization xmlSerialisation,
            IConsolidationAssociationDataProvider consolidationAssociationDataProvider)
        {
            // Only stores the dependencies; no remote client is created here, so constructing the
            // service makes no outbound calls.
            this.m_DataProvider = dataProvider;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_ClientIdentityService = clientIdentityService;
            this.m_XmlSerialisation = xmlSerialisation;
            this.m_ConsolidationAssociationDataProvider = consolidationAssociationDataProvider;
        }
        #endregion

        #region Method

        /// <summary>
        /// Gets a CrmServiceClient.
        /// </summary>
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                
                // Created on first read, so operations that never use the CRM service never create
                // its client; later reads in the same call reuse the stored one.
                if (m_CrmServiceClient == null)
                {
                    m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                }
                return m_CrmServiceClient;
            }
        }

        /// <summary>
        /// Gets a ConsolidationConfigurationServiceClient.
        /// </summary>
        private IConsolidationConfigurationServiceClient ConsolidationConfigurationServiceClient
        {
            get
            {
                // Same lazy pattern: the factory is asked once per service instance, then the
                // stored client is returned.
                if (m_ConsolidationConfigurationServiceClient == null)
                {
                    m_ConsolidationConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationConfigurationServiceClient>();
                }
                return m_ConsolidationConfigurationServiceClient;
            }
        }

        /// <summary>
        /// Gets a UserServiceClient.
        /// </summary>
        private IUserServiceClient UserServiceClient
        {
            get
            {
                if (m_UserServiceClient == null)
                {
                    m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
                }
                return m_UserServiceClient;
            }
        }
        /// <summary>
        /// Gets an EntityLinkingServiceClient.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                // GetCtStatus makes its first remote call through this client.
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                }
                return m_EntityLinkingServiceClient;
            }
        }

        /// <summary>
        /// Gets a ShipmentServiceClient.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient == null)
                {
                    // Unlike the clients above, this one also gets a credential. It is read from
                    // OperationContext.Current once, when the client is first created. The first
                    // read must therefore happen inside a service operation where that context is
                    // set, and later reads keep that first credential.
                    m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                    m_ShipmentServiceClient.Credential = this.GetCredentialFromOperationContext(OperationContext.Current);
                    
                }
                return m_ShipmentServiceClient;
            }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                // Null-coalescing form of the same lazy pattern: the assignment inside the
                // parentheses stores the new client, so the factory is asked only once.
                return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        private ICcsukConfigurationServiceClient CcsukConfigurationServiceClient
        {
            get
            {
                // Returns the field when it is set; otherwise it returns whatever the factory
                // produces for this interface.
                return m_CcsukConfigurationServiceClient ?? m_ServiceClientFactory.GetServiceClient<ICcsukConfigurationServiceClient>();
            }
        }

        private CYRETIX.Sequoia.Server.Client.CdsService.ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // No field holds this client; each read goes back to the factory.
                return m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.CdsService.ICdsDeclarationServiceClient>();
            }
        }

        private CYRETIX.Sequoia.Server.Client.JobService.IJobServiceClient JobServiceClient
        {
            get
            {
                // As above, each read asks the factory again.
                return m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.JobService.IJobServiceClient>();
            }
        }

        private CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                // The null-conditional call makes this property yield null instead of throwing
                // when no factory was injected; the other factory-based properties would throw in
                // that case.
                return m_ServiceClientFactory?.GetServiceClient<CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient>();
            }
        }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClient == null)
                {
                    // Like ShipmentServiceClient, the credential is taken from
                    // OperationContext.Current at first creation, so the first read must come from
                    // within a service operation.
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                    m_IcsDeclarationServiceClient.Credential = this.GetCredentialFromOperationContext(OperationContext.Current);
                }
                return m_IcsDeclarationServiceClient;
            }
        }

        // GetConsolidation: built from ConsolidationService.RetrievalAndManifest.cs (FetchConsolidation)

        // GetConsolidationBySequoiaQuery: built from ConsolidationService.RetrievalAndManifest.cs (FetchConsolidationsByQuery)

        // GetConfiguration: built from ConsolidationService.RetrievalAndManifest.cs (FetchConfiguration)

        // PrintManifest: built from ConsolidationService.RetrievalAndManifest.cs (HandlePrintManifest)

        // GenerateManifest: built from ConsolidationService.RetrievalAndManifest.cs (HandleGenerateManifest)

        /// <summary>
        /// Gets the most prohibitive community transit status of the shipments associated to a consolidation.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>The community transit lookup, or an empty response when no shipments are associated.</returns>
        public GetCtStatusResponse GetCtStatus(GetCtStatusRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received a request to Get Most Prohibitive CT Status for ConsolidationID: [{0}].", request.ConsolidationIdentifier.EntityId) + "Calling EntityLinkingService to retrieve all shipments associated to the consolidation"));

            // Converts the contract identifier to a domain identifier through the domain entities
            // provider; a null request throws here.
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);
            // The linking service is the only source of shipments for the consolidation; its
            // result is passed unchanged to the shipment service below.
            var shipmentIdentifiers = EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);

            // A null or empty result returns a response with CommunityTransitLookup left unset.
            // This is the same shape as a null lookup further down, so that field alone does not
            // tell "no shipments" from "no status".
            if (shipmentIdentifiers == null || !shipmentIdentifiers.Any())
            {
                Logger.Debug(x => x.Message(string.Format("No shipments associated to Consolidation with ID: [{0}]. Unable to get CT Status", consolidationIdentifier.Id)));
                return new GetCtStatusResponse();
            }

            Logger.Debug(x => x.Message(string.Format("Found {0} shipments associted to Consolidation. Calling ShipmentService to GetCtStatus", shipmentIdentifiers.Count)));

            // One call covers the whole set, so three shipment identifiers give one lookup, not
            // three. If this is the first read of ShipmentServiceClient in the call, it also
            // captures the caller's credential.
            ICommunityTransitLookup ctLookup = ShipmentServiceClient.GetCtStatus(shipmentIdentifiers);

            // A null lookup from the shipment service becomes a null DTO rather than an exception.
            return new GetCtStatusResponse { CommunityTransitLookup = ctLookup != null ? ctLookup.ToDto() : null };
        }

        // PrintOceanConsolidationManifest: built from ConsolidationService.CreateAndUpdate.cs (HandlePrintOceanConsolidationManifest)

        // GenerateOceanConsolidationManifest: built from ConsolidationService.CreateAndUpdate.cs (HandleGenerateOceanConsolidationManifest)

        #endregion
    }
}
