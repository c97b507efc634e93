/*
 * Paged query message for agent inventories, serializable by both protobuf-net and WCF, pairing a
 * shared SequoiaQueryDto with an integer NextPage; tags 10 and 20 set each field's position on the
 * protobuf wire.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [ProtoContract, DataContract]
    public class FindAgentInventoriesNotLinkedToJobRequest
    {
        [ProtoMember(10), DataMember]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        [ProtoMember(20), DataMember]
        public int NextPage { get; set; }
    }
}
