/*
 * Wire form of one page of unassigned job headers for the agent inventory search, with a flag that
 * marks the final page.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    public class FindJobsNotLinkedToAgentInventoryResultDto
    {
        [DataMember, ProtoMember(10)]
        public bool IsLastPage { get; set; }

        [DataMember, ProtoMember(20)]
        public IList<UnassignedJobHeaderDto> UnassignedJobHeaders { get; set; }

        public FindJobsNotLinkedToAgentInventoryResultDto()
        {
            // An empty list, not null, is the starting state of a page with no results.
            UnassignedJobHeaders = new List<UnassignedJobHeaderDto>();
        }
    }
}
