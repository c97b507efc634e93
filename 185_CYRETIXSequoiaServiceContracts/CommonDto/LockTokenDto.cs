/*
 * Pairs a string Key with a Guid LockValue. The protobuf tags 10 and 20 must not change, or
 * payloads that were already serialized can no longer be read.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CommonDto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;
    
    [DataContract]
    [ProtoContract]
    public class LockTokenDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Key { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid LockValue { get; set; }
    }
}
