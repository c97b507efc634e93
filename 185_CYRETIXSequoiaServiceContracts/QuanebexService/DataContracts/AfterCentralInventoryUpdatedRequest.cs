/*
 * Request payload that carries one EntityIdentifierDto under protobuf tag 10. It can be serialised
 * by both the WCF data contract serializer and protobuf-net.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AfterCentralInventoryUpdatedRequest
    {

        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto QuanebexInventory { get; set; }

    }
}
