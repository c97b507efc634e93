/*
 * Holds a customs office reference and an optional expected arrival time, readable by both the
 * data-contract and protobuf-net serializers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityCustomsOfficeDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Null means no arrival time was given; the DateTime type itself does not force a UTC
        /// kind.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public DateTime? ExpectedDateOfArrivalUtc { get; set; }
    }
}
