/*
 * Protobuf-tagged reply carrying the agent inventory record returned for a primary-key lookup, as
 * tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [ProtoContract]
    public class GetAgentInventoryByPrimaryKeyResponse
    {
        [DataMember, ProtoMember(10)]
        public AgentInventoryDto AgentInventory { get; set; }
    }
}
