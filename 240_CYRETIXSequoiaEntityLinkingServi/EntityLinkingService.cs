/*
 * Holds the shared state of the WCF entity-linking service together with its job, agent-inventory
 * and declaration operations. Dependencies arrive through the constructor. Four downstream service
 * clients are created by the factory on first use and kept for the rest of the instance, which
 * under PerCall instancing means one set per request. The link and unlink operations build a small
 * Impl object around m_DataProvider and a credential from the current operation context, then
 * return its response. ValidateShipment and its helpers check a job against a shipment and throw a
 * single fault that lists every failure found.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl;
using CYRETIX.Sequoia.EntityLinkingService.Proxies;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using System.ServiceModel;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Link store used by the operations here, either directly or through the Impl classes.
        /// </summary>
        private readonly IEntityLinkingDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Creates the downstream service clients. The lazy properties below use it, and the
        /// agent-inventory lookups also call it directly.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Among the operations in this file, only UnlinkAgentInventoryFromJobImpl receives this
        /// proxy.
        /// </summary>
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        /// <summary>
        /// Stays null until first read through JobServiceClient. The shipment, transportation and
        /// declaration client fields work the same way.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        /// <summary>
        /// Used by IsLocationWithinEc to find the country groups for a port's country.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private ITransportationServiceClient m_TransportationServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IEntityLinkingService m_EntityLinkingServiceImplementation;

        /// <summary>
        /// Creates the declaration client on first access and returns that same instance
        /// afterwards. Because instancing is PerCall, this cache lasts for one request.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                if (m_DeclarationServiceClient == null)
                {
                    m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
                }
                return m_DeclarationServiceClient;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as DeclarationServiceClient.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }
                return m_JobServiceClient;
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient == null)
                {
                    m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                }
                return m_ShipmentServiceClient;
            }
        }

        /// <summary>
        /// Read by GetCollectionNoteForQuanebexInventory to fetch the collection note itself.
        /// </summary>
        private ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                if (m_TransportationServiceClient == null)
                {
                    m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
                }
                return m_TransportationServiceClient;
            }
        }

        /// <summary>
        /// Only stores the injected dependencies, so no client is requested from the factory until
        /// an operation needs one.
        /// </summary>
        public EntityLinkingService(IEntityLinkingDataProvider dataProvider,
                                    IDomainEntitiesProvider domainEntitiesProvider,
                                    IServiceClientFactory serviceClientFactory,
                                    IPublisherServiceProxy publisherServiceProxy,
                                    ISequoiaEntityLookupServerService lookupServerService
            )
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_LookupServerService = lookupServerService;
        }

        // LinkAgentInventoryToJob: built from EntityLinkingService.IcsCdsLinks.cs

        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkJobToDeclarationResponse LinkJobToDeclaration(LinkJobToDeclarationRequest request)
        {
            // Delegates to LinkJobToDeclarationImpl with the data provider and the
            // operation-context credential. The transaction scope declared on the operation covers
            // the Impl's provider calls.
            return new EntityLinkingServiceImpl.LinkJobToDeclarationImpl(m_DataProvider, GetCredentialFromOperationContext(OperationContext.Current)).LinkJobToDeclaration(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkAgentInventoryToDeclarationResponse LinkAgentInventoryToDeclaration(LinkAgentInventoryToDeclarationRequest request)
        {
            return new EntityLinkingServiceImpl.LinkAgentInventoryToDeclarationImpl(m_DataProvider, GetCredentialFromOperationContext(OperationContext.Current)).LinkAgentInventoryToDeclaration(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkAgentInventoryFromJobResponse UnlinkAgentInventoryFromJob(UnlinkAgentInventoryFromJobRequest request)
        {
            // The only operation here that also hands the publisher proxy to its Impl.
            return new EntityLinkingServiceImpl.UnlinkAgentInventoryFromJobImpl(m_DataProvider, m_PublisherServiceProxy, GetCredentialFromOperationContext(OperationContext.Current)).UnlinkAgentInventoryFromJob(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkJobFromDeclarationResponse UnlinkJobFromDeclaration(UnlinkJobFromDeclarationRequest request)
        {
            return new EntityLinkingServiceImpl.UnlinkJobFromDeclarationImpl(m_DataProvider, GetCredentialFromOperationContext(OperationContext.Current)).UnlinkJobFromDeclaration(request);
        }

        // UnlinkAgentInventoryFromDeclaration: built from EntityLinkingService.JobLinks.cs

        // LinkJobToShipment: built from EntityLinkingService.JobLinks.cs

        private void ValidateShipment(IShipment shipment, IJobHeader job)
        {
            // A single fault object collects every message. It is thrown early only when
            // ShipmentCategory or ShipmentType is null, because the later checks read their
            // members.
            var fault = new LinkJobToShipmentValidationFault();

            // GetCommunityTransitStatus yields only "C" or an empty string, so the check below
            // applies only to that one recognised status.
            var communityTransitStatus = GetCommunityTransitStatus(job);

            // A shipment with a missing origin or destination counts as non-EC here, because
            // IsLocationWithinEc returns false for null.
            if (!IsEcShipment(shipment) && communityTransitStatus.Equals("C"))
            {
                fault.ValidationErrors.Add("Cannot assign Job with CT Status of 'C' to non-EC Shipment");
            }

            if (shipment.ShipmentCategory == null)
            {
                fault.ValidationErrors.Add("Shipment category must not be null");
                // Any message already added, such as the CT status one, is carried in this early
                // fault as well.
                throw new FaultException<LinkJobToShipmentValidationFault>(fault, new FaultReason("Link Job To Shipment Validation"));
            }

            if (shipment.ShipmentType == null)
            {
                fault.ValidationErrors.Add("Shipment type must not be null");
                throw new FaultException<LinkJobToShipmentValidationFault>(fault, new FaultReason("Link Job To Shipment Validation"));
            }
            
            // The job's Mode must occur in the category's TransportMode, ignoring case. For
            // example, TransportMode "SEA" accepts job mode "sea".
            if (!shipment.ShipmentCategory.TransportMode.Contains(job.Mode, StringComparison.InvariantCultureIgnoreCase))
            {
                fault.ValidationErrors.Add(string.Format("Shipment Transport Mode [{0}] is not compatible with Job Transport Mode [{1}]", shipment.ShipmentCategory.TransportMode, job.Mode));
            }

            // Only the job types "import" and "export", in any case, are checked against
            // ShipmentType.IsImport; any other job type passes both tests. For example, an Import
            // job on a shipment whose IsImport is false adds this message.
            if (job.Type.Equals("import", StringComparison.InvariantCultureIgnoreCase) && !shipment.ShipmentType.IsImport)
            {
                fault.ValidationErrors.Add("Shipment Type [Export] is not compatible with Job Type [Import]");
            }

            if (job.Type.Equals("export", StringComparison.InvariantCultureIgnoreCase) && shipment.ShipmentType.IsImport)
            {
                fault.ValidationErrors.Add("Shipment Type [Import] is not compatible with Job Type [Export]");
            }

            // With several failures, such as a mode mismatch plus a type mismatch, all the
            // messages are thrown together in one fault.
            if (fault.ValidationErrors.Any())
            {
                throw new FaultException<LinkJobToShipmentValidationFault>(fault, new FaultReason("Link Job To Shipment Validation"));
            }
        }

        /// <summary>
        /// Returns "C" only when CommunityTransitId equals the fixed Guid below; a null id or any
        /// other value gives an empty string.
        /// </summary>
        private string GetCommunityTransitStatus(IJobHeader job)
        {
            if (job.CommunityTransitId != null)
            {
                if (job.CommunityTransitId.Value.Equals(new Guid("875F02DD-9578-4695-88F6-9E3F00982A3D")))
                {
                    return "C";
                }
            }
            return string.Empty;
        }

        private bool IsEcShipment(IShipment shipment)
        {
            // Both ends must be inside: a shipment whose origin is inside but whose destination is
            // outside does not count as EC.
            return IsLocationWithinEc(shipment.Origin) && IsLocationWithinEc(shipment.Destination);
        }

        private bool IsLocationWithinEc(IUnLocationLookup location)
        {
            if (location == null)
            {
                return false;
            }

            // The first two characters of OceanPortCode are used as the country code; for example,
            // port code "AB123" looks up country "AB".
            var countries = m_LookupServerService.GetCountryGroupLookupsByCountryIsoCode(location.OceanPortCode.Substring(0, 2));
            if (countries == null || countries.Count == 0)
            {
                return false;
            }

            // Returns true if any group for that country is named "EU", ignoring case. A null or
            // empty lookup result has already returned false above.
            return countries.Any(x => x.CountryGroupName.Equals("EU", StringComparison.InvariantCultureIgnoreCase));
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAgentInventoryLinkedToDeclarationResponse GetAgentInventoryLinkedToDeclaration(
            GetAgentInventoryLinkedToDeclarationRequest request)
        {
            // This client comes straight from the factory on each call rather than from a cached
            // field.
            var agentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();

            Logger.Debug(x => x.Message("Processing request to get Agent Inventory linked to Declaration ID [{0}]", request.DeclarationId));

            // The CDS declaration lookup runs only when the first lookup returns null, and it uses
            // a second Impl instance with the same dependencies.
            var agentInventory =
                new GetAgentInventoryLinkedToDeclarationImpl(m_DataProvider, agentInventoryServiceClient)
                .GetAgentInventoryLinkedToDeclaration(request.DeclarationId) ??
                new GetAgentInventoryLinkedToDeclarationImpl(m_DataProvider, agentInventoryServiceClient)
                .GetAgentInventoryLinkedToCdsDeclaration(request.DeclarationId);
            
            var response = new GetAgentInventoryLinkedToDeclarationResponse();

            // When neither lookup finds an inventory, AgentInventory stays unset on the response.
            if (agentInventory != null)
            {
                response.AgentInventory = AgentInventoryDtoMapper.ToDto(agentInventory);
            }

            return response;
        }

        // GetJobLinkedToAgentInventory: built from EntityLinkingService.JobLinks.cs

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAgentInventoryLinkedToJobResponse GetAgentInventoryLinkedToJob(GetAgentInventoryLinkedToJobRequest request)
        {
            var agentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();

            // Keyed by request.JobReference; a null result leaves AgentInventory unset, as in the
            // declaration lookup above.
            var agentInventory = new GetAgentInventoryLinkedToJobImpl(m_DataProvider, agentInventoryServiceClient)
                                                .GetAgentInventoryLinkedToJob(request.JobReference);
            var response = new GetAgentInventoryLinkedToJobResponse();

            if (agentInventory != null)
            {
                response.AgentInventory = AgentInventoryDtoMapper.ToDto(agentInventory);
            }

            return response;
        }
    }
}
