/*
 * Reply carrying the agent inventory record matched by the string criteria of
 * GetAgentInventoryRequest, serialized under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    /// <summary>
    /// Summary description for GetAgentInventoryResponse.
    /// </summary>
    public class GetAgentInventoryResponse
    {
        [ProtoMember(10), DataMember]
        public AgentInventoryDto AgentInventory { get; set; }
    }
}
