/*
 * Declares three contracts for agent inventory data access. IAgentInventoryDataProvider repeats
 * every member of the other two interfaces with the same signatures, so it covers their read and
 * update operations in one contract. Because these are separate declarations rather than
 * inheritance, a change to a member must be made in both places that declare it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Read side: summary lists filtered by a query, single records, and variants whose names end
    /// in NoLock that take the same parameters.
    /// </summary>
    public interface IAgentInventoryDataProviderDevForce
    {
        System.Collections.Generic.IList<IAgentInventorySummary> GetAgentInventorySummary(ISequoiaQuery query, string key);
        System.Collections.Generic.IList<IAgentInventorySummary> GetAgentInventorySummaryNoLock(ISequoiaQuery query, string key);
        /// <summary>
        /// Finds one record by seven string parts together; a second overload finds it by Guid
        /// primary key instead.
        /// </summary>
        IAgentInventoryData GetAgentInventory(string shed, string airport, string mawp, string mawn, string house, string split, string agent);
        IAgentInventoryData GetAgentInventoryNoLock(string shed, string airport, string mawp, string mawn, string house, string split, string agent);
        IAgentInventoryData GetAgentInventory(Guid primaryKey);
    }

    /// <summary>
    /// Update side plus two paged searches that take a query and a page number.
    /// </summary>
    public interface IAgentInventoryDataProviderPetaPoco
    {
        System.Collections.Generic.IList<string> GetCommunityHandlingCodes(Guid agentInventoryId);
        void UpdateAgentInventory(IAgentInventoryData agentInventoryToUpdate);
        /// <summary>
        /// Applies one new AWB prefix to every consignment in the given Guid list.
        /// </summary>
        void UpdatePrefixOfLegacyAgentInventoryConsignments(System.Collections.Generic.IList<System.Guid> associatedQuanebexConsigments, string newAwbPrefix);
        IFindAgentInventoriesNotLinkedToJobData FindAgentInventoriesNotLinkedToJob(ISequoiaQuery sequoiaQuery, int pageNumber);
        IUnassignedAgentInventoryRecordForNctsResultsPageData GetAvailableAgentInventoryRecordsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber);
    }

    /// <summary>
    /// Combined contract holding all ten members declared in the two interfaces above.
    /// </summary>
    public interface IAgentInventoryDataProvider
    {
        System.Collections.Generic.IList<IAgentInventorySummary> GetAgentInventorySummary(ISequoiaQuery query, string key);
        System.Collections.Generic.IList<IAgentInventorySummary> GetAgentInventorySummaryNoLock(ISequoiaQuery query, string key);
        IAgentInventoryData GetAgentInventory(string shed, string airport, string mawp, string mawn, string house, string split, string agent);
        IAgentInventoryData GetAgentInventoryNoLock(string shed, string airport, string mawp, string mawn, string house, string split, string agent);
        IAgentInventoryData GetAgentInventory(Guid primaryKey);
        System.Collections.Generic.IList<string> GetCommunityHandlingCodes(Guid agentInventoryId);
        void UpdateAgentInventory(IAgentInventoryData agentInventoryToUpdate);
        void UpdatePrefixOfLegacyAgentInventoryConsignments(System.Collections.Generic.IList<System.Guid> associatedQuanebexConsigments, string newAwbPrefix);
        IFindAgentInventoriesNotLinkedToJobData FindAgentInventoriesNotLinkedToJob(ISequoiaQuery sequoiaQuery, int pageNumber);
        IUnassignedAgentInventoryRecordForNctsResultsPageData GetAvailableAgentInventoryRecordsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber);
    }
}
