/*
 * Safety and security transport mode lookup row in which Mode is an int rather than a string code
 * and defaults to zero, alongside a Description.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class SafetyAndSecurityTransportModeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid SafetyAndSecurityTransportModeLookupId { get; set; }

        [DataMember, ProtoMember(20)]
        public int Mode { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }
    }
}
