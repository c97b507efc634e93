/*
 * Reply to a summary search: a list of AgentInventorySummaryDto rows under protobuf tag 10,
 * returned by both GetAgentInventories and GetAgentInventoriesNoLock.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    /// <summary>
    /// Summary description for GetAgentInventorySummaryResponse.
    /// </summary>
    public class GetAgentInventorySummaryResponse
    {
        [ProtoMember(10), DataMember]
        public IList<AgentInventorySummaryDto> AgentInventorySummaryList { get; set; }
    }   
}
