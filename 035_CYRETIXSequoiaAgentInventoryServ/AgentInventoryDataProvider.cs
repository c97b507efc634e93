/*
 * Implements the agent inventory data provider contract by forwarding each call unchanged to one
 * of two injected providers. Summary and single-record reads, including the NoLock variants, go to
 * the DevForce provider. Community handling codes, updates, paged searches and prefix changes go
 * to the PetaPoco provider. The class holds no state beyond these two references, so results and
 * exceptions reach the caller exactly as the chosen provider produces them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.AgentInventoryService.DataProvider
{
    public class AgentInventoryDataProvider : IAgentInventoryDataProvider
    {
        /// <summary>
        /// Target of every read that returns summaries or a single IAgentInventoryData, including
        /// the lookup by primary key.
        /// </summary>
        private readonly IAgentInventoryDataProviderDevForce m_DevForceDataProvider;
        /// <summary>
        /// Target of all writes, the community handling code lookup and both paged searches.
        /// </summary>
        private readonly IAgentInventoryDataProviderPetaPoco m_PetaPocoDataProvider;

        public AgentInventoryDataProvider(IAgentInventoryDataProviderDevForce devForceDataProvider, IAgentInventoryDataProviderPetaPoco petaPocoDataProvider)
        {
            m_DevForceDataProvider = devForceDataProvider;
            m_PetaPocoDataProvider = petaPocoDataProvider;
        }

        public IList<IAgentInventorySummary> GetAgentInventorySummary(ISequoiaQuery query, string key)
        {
            return m_DevForceDataProvider.GetAgentInventorySummary(query, key);
        }

        /// <summary>
        /// Takes the same arguments as GetAgentInventorySummary and differs only in which DevForce
        /// method it calls.
        /// </summary>
        public IList<IAgentInventorySummary> GetAgentInventorySummaryNoLock(ISequoiaQuery query, string key)
        {
            return m_DevForceDataProvider.GetAgentInventorySummaryNoLock(query, key);
        }

        public IAgentInventoryData GetAgentInventory(string shed, string airport, string mawp, string mawn, string house, string split, string agent)
        {
            return m_DevForceDataProvider.GetAgentInventory(shed, airport, mawp, mawn, house, split, agent);
        }

        public IAgentInventoryData GetAgentInventoryNoLock(string shed, string airport, string mawp, string mawn, string house, string split, string agent)
        {
            return m_DevForceDataProvider.GetAgentInventoryNoLock(shed, airport, mawp, mawn, house, split, agent);
        }

        /// <summary>
        /// Overload that finds one record by its Guid key instead of the seven-part composite of
        /// shed, airport, mawp, mawn, house, split and agent.
        /// </summary>
        public IAgentInventoryData GetAgentInventory(Guid primaryKey)
        {
            return m_DevForceDataProvider.GetAgentInventory(primaryKey);
        }

        public IList<string> GetCommunityHandlingCodes(Guid agentInventoryId)
        {
            return m_PetaPocoDataProvider.GetCommunityHandlingCodes(agentInventoryId);
        }

        /// <summary>
        /// A record read here through DevForce is written back through the PetaPoco provider, so
        /// reads and writes use different data layers.
        /// </summary>
        public void UpdateAgentInventory(IAgentInventoryData agentInventoryToUpdate)
        {
            m_PetaPocoDataProvider.UpdateAgentInventory(agentInventoryToUpdate);
        }

        /// <summary>
        /// The paginationKey is passed through as given, so its meaning is decided by the PetaPoco
        /// provider.
        /// </summary>
        public IFindAgentInventoriesNotLinkedToJobData FindAgentInventoriesNotLinkedToJob(ISequoiaQuery sequoiaQuery, int paginationKey)
        {
            return m_PetaPocoDataProvider.FindAgentInventoriesNotLinkedToJob(sequoiaQuery, paginationKey);
        }

        public IUnassignedAgentInventoryRecordForNctsResultsPageData GetAvailableAgentInventoryRecordsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            return m_PetaPocoDataProvider.GetAvailableAgentInventoryRecordsForCtcMovement(sequoiaQuery, pageNumber);
        }

        /// <summary>
        /// The list of Guids and the new prefix are handed on untouched, and this method does no
        /// checks of its own.
        /// </summary>
        public void UpdatePrefixOfLegacyAgentInventoryConsignments(IList<Guid> associatedQuanebexConsigments, string newAwbPrefix)
        {
            m_PetaPocoDataProvider.UpdatePrefixOfLegacyAgentInventoryConsignments(associatedQuanebexConsigments, newAwbPrefix);
        }
    }
}
