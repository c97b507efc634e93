/*
 * Identifies an entity by a Guid and a type-name string. Besides the WCF and protobuf-net
 * attributes, it is also marked Serializable for runtime serialization.
 */
namespace CYRETIX.Sequoia.Service.Contracts.Events.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class EntityIdentifierDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid EntityId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string EntityType { get; set; }
    }
}
