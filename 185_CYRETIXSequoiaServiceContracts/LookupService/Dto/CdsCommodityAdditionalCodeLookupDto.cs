/*
 * Describes one commodity additional code lookup entry; unlike most lookups it has no Code
 * property, and Origin and Type sit alongside Description under tags 20 and 40.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CdsCommodityAdditionalCodeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string Origin { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        [DataMember, ProtoMember(40)]
        public string Type { get; set; }
    }
}
