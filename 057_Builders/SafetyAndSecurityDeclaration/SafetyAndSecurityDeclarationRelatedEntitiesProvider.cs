/*
 * Resolves the job header, CDS declaration, shipment and agent inventory tied to a request,
 * starting from a list of entity identifiers and calling remote service clients that are created
 * lazily from a factory. Each lookup stores its result, null included, in a per-instance
 * dictionary under a fixed key. Once a lookup has returned, later calls return the stored value
 * without calling any service, whatever identifier list they pass. The shipment and agent
 * inventory lookups both go through the job header lookup, so they share its cached job and fill
 * its cache entry as a side effect.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Server.Client.Shipment;

    #endregion

    /// <summary>
    /// Keeps state across calls through its cache, so one instance answers for a single set of
    /// related entities; a new set of identifiers needs a new instance.
    /// </summary>
    public class SafetyAndSecurityDeclarationRelatedEntitiesProvider : ISafetyAndSecurityDeclarationRelatedEntitiesProvider
    {
        #region Private Interface

        /// <summary>
        /// Asks the factory for the client on first access and reuses it afterwards; if the factory
        /// returns null, the next access asks again.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                return m_ShipmentServiceClient ??
                       (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        /// <summary>
        /// Same lazy creation as the shipment client, backed by m_JobServiceClient.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        /// <summary>
        /// Same lazy creation, backed by m_CdsDeclarationServiceClient.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Same lazy creation, backed by m_EntityLinkingServiceClient; most lookups here go through
        /// this client.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        #endregion

        /// <summary>
        /// Used only inside the lazy client properties, so no client is created until a lookup
        /// needs it.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Passed to GetJob, and used to turn a job header back into an identifier and a raw CDS
        /// declaration id into an identifier.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        // Cache to prevent fetchign multiple times within the context of a single request
        private readonly IDictionary<string, object> m_RelatedEntitiesCache = new Dictionary<string, object>();

        /// <summary>
        /// Backing fields for the lazy client properties; each stays null until its property is
        /// first read.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;

        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private IShipmentServiceClient m_ShipmentServiceClient;

        /// <summary>
        /// Static, so one logger serves all instances; in a static field initializer
        /// GetCurrentMethod is the type initializer, whose declaring type is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor

        public SafetyAndSecurityDeclarationRelatedEntitiesProvider(
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region Private constant variables

        /// <summary>
        /// Each public lookup owns one key. It checks ContainsKey before its single Add on any
        /// path, so Dictionary.Add never meets a duplicate key.
        /// </summary>
        private const string AgentInventoryContextCacheKey = "AgentInventory";

        private const string JobHeaderContextCacheKey = "JobHeader";

        private const string ShipmentContextCacheKey = "Shipment";

        private const string CdsDeclarationContextCacheKey = "CdsDeclaration";

        #endregion

        #region ISafetyAndSecurityDeclarationRelatedEntitiesProvider Implementation

        /// <summary>
        /// Returns the cached job if present; otherwise an IJobHeader identifier wins over an
        /// ICdsDeclaration identifier. For example, a list holding both fetches the job directly
        /// and never calls the linking service.
        /// </summary>
        public IJobHeader GetAssociatedJobHeader(IList<IEntityIdentifier> relatedEntities)
        {
            if (m_RelatedEntitiesCache.ContainsKey(JobHeaderContextCacheKey))
            {
                // A cached null comes back as null through the as cast, so a failed lookup is not
                // retried.
                return m_RelatedEntitiesCache[JobHeaderContextCacheKey] as IJobHeader;
            }

            // The message contains job identifier implies that it's a CreateShipmentWithDeclaration request
            // Use it to fetch the job header and create a SafetyAndSecurityDeclaration from it.
            var jobIdentifier = relatedEntities.FirstOrDefault(x => x.EntityType == "IJobHeader");
            // FirstOrDefault means only the first IJobHeader identifier in the list is used; any
            // later ones are ignored.
            if (jobIdentifier != null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("Invoking job service to get job with ID: [{0}]", jobIdentifier.Id));
                // The fetched job is cached even if the service returns null.
                var jobHeader = JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);
                m_RelatedEntitiesCache.Add(JobHeaderContextCacheKey, jobHeader);
                return jobHeader;
            }

            // The cds declaration identifier is not null implies that it is a process CDS declaration message
            // Lookup the job associated to the CdsDeclaration and create a SafetyAndSecurityDeclaration from it.
            var cdsDeclarationIdentifier = relatedEntities.FirstOrDefault(x => x.EntityType == "ICdsDeclaration");
            if (cdsDeclarationIdentifier != null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("Invoking EntityLinkingService to GetJobLinkedToCdsDeclaration for CdsDeclarationID: [{0}]", cdsDeclarationIdentifier.Id));
                // Null here means no job is linked to the declaration; control then falls through
                // to cache null below.
                var jobIdentifierLinkedToCdsDeclaration = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);
                if (jobIdentifierLinkedToCdsDeclaration != null)
                {
                    var jobHeader = JobServiceClient.GetJob(jobIdentifierLinkedToCdsDeclaration.Id, m_DomainEntitiesProvider);
                    m_RelatedEntitiesCache.Add(JobHeaderContextCacheKey, jobHeader);
                    return jobHeader;
                }
            }

            // Caching null stops repeated service calls from this method and from the shipment and
            // agent inventory lookups that depend on it.
            m_RelatedEntitiesCache.Add(JobHeaderContextCacheKey, null);
            return null;
        }

        /// <summary>
        /// The order is the reverse of GetAssociatedJobHeader: an ICdsDeclaration identifier wins,
        /// and a job identifier is used only when none is present.
        /// </summary>
        public ICdsDeclaration GetAssociatedCdsDeclaration(IList<IEntityIdentifier> relatedEntities)
        {
            if (m_RelatedEntitiesCache.ContainsKey(CdsDeclarationContextCacheKey))
            {
                return m_RelatedEntitiesCache[CdsDeclarationContextCacheKey] as ICdsDeclaration;
            }

            // The message contains CDS declaration identifier implies that it's a process CDS declaration
            // Use the CDS declaration from the message to create a safety declaration.
            var cdsDeclarationIdentifier = relatedEntities.FirstOrDefault(x => x.EntityType == "ICdsDeclaration");
            if (cdsDeclarationIdentifier != null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("Invoking CdsDeclarationService to get CDS Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id));
                // Takes the whole identifier, unlike GetJob, which takes only the Id.
                var cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);

                m_RelatedEntitiesCache.Add(CdsDeclarationContextCacheKey, cdsDeclaration);

                return cdsDeclaration;
            }


            // The message contains job identifier implies that it's a CreateShipmentWithDeclaration request
            // Lookup the CDS declaration associated to the job header and create a safety declaration from it.
            var jobIdentifer = relatedEntities.FirstOrDefault(x => x.EntityType == "IJobHeader");

            if (jobIdentifer != null)
            {
                // The selection rules live in GetCdsDeclarationAssociatedJob; this method only
                // caches what it returns.
                var cdsDeclaration = GetCdsDeclarationAssociatedJob(jobIdentifer);

                m_RelatedEntitiesCache.Add(CdsDeclarationContextCacheKey, cdsDeclaration);

                return cdsDeclaration;
            }

            m_RelatedEntitiesCache.Add(CdsDeclarationContextCacheKey, null);
            return null;
        }

        /// <summary>
        /// Picks the declaration linked to the job. None yields null. Exactly one is used unless it
        /// is already linked to a safety and security declaration. With several, the one with the
        /// earliest CreatedOn is used under the same condition; if that one is already linked, the
        /// result is null and younger declarations are not tried. This method does not cache on its
        /// own.
        /// </summary>
        private ICdsDeclaration GetCdsDeclarationAssociatedJob(IEntityIdentifier jobIdentifier)
        {
            var cdsDeclarations = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);
            if (cdsDeclarations == null || !cdsDeclarations.Any())
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("No CDS declaration are associated to job header ID: [{0}]. No CDS declaration can be used to populate the Safety and security declaration", jobIdentifier.Id));

                return null;
            }

            // The single-declaration case skips the information query and checks the link
            // directly.
            if (cdsDeclarations.Count == 1)
            {
                var safetyAndSecurityDeclarationLinkedToCdsDeclaration = EntityLinkingServiceClient.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarations.First());
                if (safetyAndSecurityDeclarationLinkedToCdsDeclaration != null)
                {
                    Logger.Debug(loggingMessage => loggingMessage.Message("Found a single CDS declaration associated to job, but the CDS declaration is already assocaited with a safety and security declaration. Unable to populate this Safety and security declaration from a CDS declaration"));

                    return null;
                }

                Logger.Debug(loggingMessage => loggingMessage.Message("About to invoke CDS declaration service to get single declaration which was found associated to job header ID: [{0}]", jobIdentifier.Id));
                return CdsDeclarationServiceClient.GetDeclaration(cdsDeclarations.First());
            }

            // Builds an IN list from the linked ids. For example, ids A and B give WHERE
            // [DeclarationID] in ('A', 'B').
            var cdsDeclarationInformation = CdsDeclarationServiceClient.GetCdsDeclarationInformation(new SequoiaQuery(string.Format("WHERE [DeclarationID] in ('{0}')", string.Join("', '", cdsDeclarations.Select(x => x.Id)))));
            // Ascending OrderBy puts the earliest CreatedOn first. OrderBy is stable, so ties keep
            // the service's order. FirstOrDefault gives null when the query returns no rows, which
            // leads to the final null.
            var oldestCdsDeclaration = cdsDeclarationInformation.OrderBy(x => x.CreatedOn).FirstOrDefault();

            if (oldestCdsDeclaration != null)
            {
                // The information record carries only a raw id, so an identifier is built for the
                // linking and declaration services.
                var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(oldestCdsDeclaration.CdsDeclarationId);
                var safetyAndSecurityDeclarationLinkedToCdsDeclaraton = EntityLinkingServiceClient.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier);
                if (safetyAndSecurityDeclarationLinkedToCdsDeclaraton == null)
                {
                    Logger.Debug(loggingMessage => loggingMessage.Message("Oldest CDS declaration associated to job has LRN: [{0}] and is not already associated to a safety and security declaration. This will be the CDS declaration used to populate the Safety and security declaration", oldestCdsDeclaration.LocalReferenceNumber));

                    return CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);
                }

                Logger.Debug(loggingMessage => loggingMessage.Message("Oldest CDS declaration associated to job has LRN: [{0}] but it is already associated to a safety and security declaration. Unable to populate Safety and security declaration from a CDS declaration", oldestCdsDeclaration.LocalReferenceNumber));
            }

            return null;
        }

        /// <summary>
        /// Resolves the job first, then the shipment identifier linked to it, then the shipment. A
        /// miss at any step caches null under the shipment key.
        /// </summary>
        public IShipment GetAssociatedShipment(IList<IEntityIdentifier> relatedEntities)
        {
            if (m_RelatedEntitiesCache.ContainsKey(ShipmentContextCacheKey))
            {
                return m_RelatedEntitiesCache[ShipmentContextCacheKey] as IShipment;
            }

            // Fills the job header cache entry as a side effect, so a later GetAssociatedJobHeader
            // call makes no service call.
            var jobHeader = GetAssociatedJobHeader(relatedEntities);
            if (jobHeader == null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("No job associated therefore no shipment can be used to populate Safety and security declaration"));

                m_RelatedEntitiesCache.Add(ShipmentContextCacheKey, null);
                return null;
            }
            // The linking service expects an identifier, so the job entity is converted back to
            // one.
            var jobHeaderIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader);

            Logger.Debug(loggingMessage => loggingMessage.Message("Invoking Entity Linking Service to Get Shipment Associated to Job"));
            var associatedShipmentIdentifier = EntityLinkingServiceClient.GetShipmentAssociatedToJob(jobHeaderIdentifier);
            if (associatedShipmentIdentifier == null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("No shipment was found associated to job header ID: [{0}]", jobHeaderIdentifier.Id));

                m_RelatedEntitiesCache.Add(ShipmentContextCacheKey, null);
                return null;
            }

            Logger.Debug(loggingMessage => loggingMessage.Message("Invoking shipment service to get shipment with ID: [{0}]", associatedShipmentIdentifier.Id));
            // The shipment is cached even if the service returns null.
            var shipment = ShipmentServiceClient.GetShipment(associatedShipmentIdentifier.Id);

            m_RelatedEntitiesCache.Add(ShipmentContextCacheKey, shipment);

            return shipment;
        }

        /// <summary>
        /// Like GetAssociatedShipment, it depends on the job header lookup and caches null when
        /// there is no job.
        /// </summary>
        public IAgentInventory GetAssociatedAgentInventory(IList<IEntityIdentifier> relatedEntities)
        {
            if (m_RelatedEntitiesCache.ContainsKey(AgentInventoryContextCacheKey))
            {
                return m_RelatedEntitiesCache[AgentInventoryContextCacheKey] as IAgentInventory;
            }

            var jobHeader = GetAssociatedJobHeader(relatedEntities);
            if (jobHeader == null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("No job associated therefore no agent inventory can be used to populate Safety and security declaration"));

                m_RelatedEntitiesCache.Add(AgentInventoryContextCacheKey, null);
                return null;
            }

            Logger.Debug(loggingMessage => loggingMessage.Message("Invoking Entity Linking Service to get agent inventory Associated to Job"));
            // Linked by the job's JobReference rather than its identifier, and the linking service
            // returns the inventory entity itself, so no second fetch follows.
            var agentInventoryLinkedToJob = EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobHeader.JobReference);
            if (agentInventoryLinkedToJob == null)
            {
                Logger.Debug(loggingMessage => loggingMessage.Message("No agent was found associated to job header ID: [{0}]", jobHeader.Id));

                m_RelatedEntitiesCache.Add(AgentInventoryContextCacheKey, null);
                return null;
            }

            m_RelatedEntitiesCache.Add(AgentInventoryContextCacheKey, agentInventoryLinkedToJob);
            return agentInventoryLinkedToJob;
        }
        #endregion
    }
}
