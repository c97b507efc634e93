/*
 * Data-only record for a notification type lookup entry with an integer Code, serializable by
 * DataContractSerializer and protobuf-net.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcNotificationTypeLookupDto
    {
        /// <summary>
        /// Tags here run in hundreds; only their values, not their spacing, matter on the wire.
        /// </summary>
        [DataMember, ProtoMember(100)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(200)]
        public int Code { get; set; }

        [DataMember, ProtoMember(300)]
        public string Description { get; set; }

        [DataMember, ProtoMember(400)]
        public DateTime ValidFrom { get; set; }
    }
}
