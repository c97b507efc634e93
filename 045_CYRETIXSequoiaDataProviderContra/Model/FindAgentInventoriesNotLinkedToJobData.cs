/*
 * Declares one page of agent inventories not linked to a job, plus an IsLastPage flag for paging.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System.Collections.Generic;

    public interface IFindAgentInventoriesNotLinkedToJobData
    {
        IList<IAgentInventoryNotLinkedToJobData> AgentInventoriesNotLinkedToJobData { get; set; }
        bool IsLastPage { get; set; }
    }
}
