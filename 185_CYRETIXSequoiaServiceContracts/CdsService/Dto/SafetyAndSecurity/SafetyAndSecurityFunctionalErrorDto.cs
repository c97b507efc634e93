/*
 * Describes one functional error attached to a rejection, with its own id, code, pointer, reason
 * and the value it concerned.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityFunctionalErrorDto
    {
        /// <summary>
        /// Tag 5 sits below the others; tags only need to be unique within the class, not ordered.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid SafetyAndSecurityFunctionalErrorId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string ErrorDescription { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ErrorCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ErrorPointer { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string ErrorReason { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string OriginalValue { get; set; }
    }
}
