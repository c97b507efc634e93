/*
 * Service-side page of unassigned job headers for the agent inventory search, with a last-page
 * flag and a list that starts empty.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts
{
    public class FindJobsNotLinkedToAgentInventoryResult
    {
        public FindJobsNotLinkedToAgentInventoryResult()
        {
            UnassignedJobHeaders = new List<UnassignedJobHeader>();
        }

        public bool IsLastPage { get; set; }
        public IList<UnassignedJobHeader> UnassignedJobHeaders { get; set; }
    }
}
