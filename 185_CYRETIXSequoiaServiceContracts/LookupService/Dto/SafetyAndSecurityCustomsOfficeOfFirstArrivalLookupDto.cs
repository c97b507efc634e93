/*
 * Holds one safety and security customs office of first arrival row, carrying a code, port and
 * traffic type instead of a description and valid-from date.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Port { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string TrafficType { get; set; }
    }
}
