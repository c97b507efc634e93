/*
 * Request message naming the job costing header under tag 10 and the agent inventory under tag 20
 * to be linked, for WCF and protobuf-net alike.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LinkJobCostingHeaderToAgentInventoryRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto JobCostingHeaderIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto AgentInventoryIdentifier { get; set; }
    }
}
