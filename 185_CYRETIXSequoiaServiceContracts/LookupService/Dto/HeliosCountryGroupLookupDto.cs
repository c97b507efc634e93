/*
 * Country group lookup row with CodeGroup, Abbreviation and Description strings plus a Guid Id,
 * each bound to its own protobuf tag from 10 to 40.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class HeliosCountryGroupLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string CodeGroup { get; set; }

        [DataMember, ProtoMember(30)]
        public string Abbreviation { get; set; }

        [DataMember, ProtoMember(40)]
        public string Description { get; set; }
    }
}
