/*
 * Builds agent inventory results from the data provider in two forms: summary lists for a query
 * and key, and single IAgentInventory entities filled in from one stored data row. Each read has a
 * transactional path, marked [TransactionallyScoped] and calling the provider's plain method, and
 * a no-lock path calling its NoLock counterpart. Single-record reads share the mapping in
 * GetAgentInventory(IAgentInventoryData). That method turns shed, airport, origin, destination and
 * customs status ids into lookup objects through the two lookup services and copies the air
 * waybill fields across. The four collaborators are set once in the constructor and only read
 * afterwards.
 */
namespace CYRETIX.Sequoia.AgentInventoryService.AgentInventoryServiceImpl
{
    using System.Collections.Generic;

    using CYRETIX.Common.Logging;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class AgentInventoryRetrieval
    {
        /// <summary>
        /// One logger is shared by all instances. Reflection on the static initializer resolves its
        /// declaring type to AgentInventoryRetrieval.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Serves both summary lists and single inventory rows, each in a locking and a no-lock
        /// form.
        /// </summary>
        private readonly IAgentInventoryDataProvider m_AgentInventorySummaryDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        internal AgentInventoryRetrieval(
            IAgentInventoryDataProvider agentInventorySummaryDataProvider, 
            IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaEntityLookupServerService lookupServerService, 
            ISequoiaEntityLookupService lookupService) 
        {
            m_AgentInventorySummaryDataProvider = agentInventorySummaryDataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupServerService = lookupServerService;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// withinTransaction picks the transactional read, which is the default, or the no-lock
        /// read. A null from either path is replaced by an empty list, so callers always get a list
        /// they can count or iterate.
        /// </summary>
        internal IList<IAgentInventorySummary> GetAgentInventories(ISequoiaQuery query, string key, bool withinTransaction = true)
        {
            var results = withinTransaction ? GetAgentInventoriesWithinTransaction(query, key) : GetAgentInventoriesWithoutTransaction(query, key);

            if (results == null)
            {
                results = new List<IAgentInventorySummary>();
            }

            Logger.Debug(x => x.Message("Returning [{0}] results", results.Count));

            return results;
        }

        [TransactionallyScoped]
        private IList<IAgentInventorySummary> GetAgentInventoriesWithinTransaction(ISequoiaQuery query, string key)
        {
            return m_AgentInventorySummaryDataProvider.GetAgentInventorySummary(query, key);
        }

        private IList<IAgentInventorySummary> GetAgentInventoriesWithoutTransaction(ISequoiaQuery query, string key)
        {
            return m_AgentInventorySummaryDataProvider.GetAgentInventorySummaryNoLock(query, key);
        }

        [TransactionallyScoped]
        internal IAgentInventory GetAgentInventory(string shed, string airport, string mawp, string mawn, string house, string split, string agent)
        {
            var data = m_AgentInventorySummaryDataProvider.GetAgentInventory(shed, airport, mawp, mawn, house, split, agent);
            return GetAgentInventory(data);
        }

        internal IAgentInventory GetAgentInventoryNoLock(string shed, string airport, string mawp, string mawn, string house, string split, string agent)
        {
            var data = m_AgentInventorySummaryDataProvider.GetAgentInventoryNoLock(shed, airport, mawp, mawn, house, split, agent);
            return GetAgentInventory(data);
        }

        /// <summary>
        /// Returns null for null data, so callers can pass a provider result straight through. Each
        /// nullable id is resolved only when it has a value, and an absent id leaves that property
        /// as the factory created it. Shed and airport are fetched by id through the server lookup
        /// service. Origin, destination and customs status go through the generic lookup with a
        /// text filter; for example, an OriginId g becomes the filter Id = 'g'.
        /// </summary>
        internal IAgentInventory GetAgentInventory(IAgentInventoryData data)
        {
            if (data == null)
            {
                return null;
            }

            var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IAgentInventory>(data.AgentInventoryId);

            if (data.ShedId.HasValue)
            {
                entity.Shed = m_LookupServerService.GetShedLookupById(data.ShedId.Value);
            }

            if (data.AirportId.HasValue)
            {
                entity.Airport = m_LookupServerService.GetUnLocationById(data.AirportId.Value);
            }

            // The air waybill parts are copied unchanged, nulls included.
            entity.AirWaybillPrefix = data.AirWaybillPrefix;
            entity.AirWaybillMaster = data.AirWaybillMaster;
            entity.AirWaybillHouse = data.AirWaybillHouse;
            entity.AirWaybillSplitReference = data.AirWaybillSplitReference;

            if (data.OriginId.HasValue)
            {
                entity.Origin = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", data.OriginId.Value));
            }

            if (data.DestinationId.HasValue)
            {
                entity.Destination = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", data.DestinationId.Value));
            }

            if (data.CustomsStatusId.HasValue)
            {
                entity.CustomsStatus = m_LookupService.GetSingleLookup<ICustomsStatusLookup>(string.Format("Id = '{0}'", data.CustomsStatusId.Value));
            }

            return entity;
        }
    }
}
