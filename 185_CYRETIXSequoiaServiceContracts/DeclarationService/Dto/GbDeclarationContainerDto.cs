/*
 * Holds one container's id and number. A declaration item carries a list of these, serialized by
 * both WCF and protobuf-net.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationContainerDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ContainerId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Number { get; set; }
    }
}
