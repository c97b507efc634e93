/*
 * Update request carrying a whole AgentInventoryDto record, serialized by both WCF and
 * protobuf-net under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateAgentInventoryRequest
    {
        [DataMember, ProtoMember(10)]
        public AgentInventoryDto AgentInventoryRecord { get; set; }
    }
}
