/*
 * Data-only record for a customs office transit exit lookup entry, holding a reference number and
 * an office name instead of a code and a description, serializable by DataContractSerializer and
 * protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcCustomsOfficeTransitExitLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CtcCustomsOfficeTransitExitLookupId { get; set; }

        [DataMember, ProtoMember(20)]
        public string ReferenceNumber { get; set; }

        [DataMember, ProtoMember(30)]
        public string OfficeName { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime ValidFrom { get; set; }
    }
}
