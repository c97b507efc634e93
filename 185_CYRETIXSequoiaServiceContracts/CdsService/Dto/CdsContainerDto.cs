/*
 * Carries one container's identifier, number and order, marked for both DataContractSerializer and
 * protobuf-net, which identifies each property only by its tag: 10, 20 or 30.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsContainerDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsContainerId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Number { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int Order { get; set; }
    }
}
