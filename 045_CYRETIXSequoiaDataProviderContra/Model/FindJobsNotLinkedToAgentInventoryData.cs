/*
 * Declares one page of jobs not linked to an agent inventory, plus an IsLastPage flag for paging.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System.Collections.Generic;

    public interface IFindJobsNotLinkedToAgentInventoryData
    {
        bool IsLastPage { get; set; }        
        IList<IJobNotLinkedToAgentInventoryData> JobsNotLinkedToAgentInventory { get; set; }
    }
}
