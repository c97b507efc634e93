/*
 * Contract for the agent inventory client, so callers can depend on it instead of on
 * AgentInventoryServiceClient. Extending IServiceClient adds the Credential property alongside the
 * inventory lookups, updates and paged searches.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.AgentInventoryService
{
    public interface IAgentInventoryServiceClient : IServiceClient
    {
        GetAgentInventorySummaryResponse GetAgentInventories(GetAgentInventorySummaryRequest request);
        /// <summary>
        /// Parameters run in the order shed, airport, master prefix, master number, house, split
        /// reference and nominated agent; the implementation returns null when nothing is found.
        /// </summary>
        IAgentInventory GetAgentInventory(string shed, string airport, string mawp, string mawn, string house, string split, string agent);
        IAgentInventory GetAgentInventoryNoLock(string shed, string airport, string mawp, string mawn, string house, string split, string agent);
        IAgentInventory GetAgentInventory(Guid primaryKey);
        void UpdateAgentInventory(IAgentInventory agentInventoryToUpdate);
        FindAgentInventoriesNotLinkedToJobResult FindAgentInventoriesNotLinkedToJob(ISequoiaQuery query, int nextPage);
        GetAvailableAgentInventoryRecordsForCtcMovementResult GetAvailableAgentInventoryRecordsForCtcMovement(ISequoiaQuery query, int nextPage);
        void UpdatePrefixOfLegacyAgentInventoryConsignments(IList<IEntityIdentifier> associatedQuanebexConsigments, string newAwbPrefix);
    }
}
