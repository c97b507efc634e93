/*
 * Reply wrapper holding a single result DTO for the not-linked-to-job search, under protobuf tag
 * 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    public class FindAgentInventoriesNotLinkedToJobResponse
    {
        [ProtoMember(10), DataMember]
        public FindAgentInventoriesNotLinkedToJobResultDto Result { get; set; }
    }
}
