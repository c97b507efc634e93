/*
 * Country lookup row with id, chief code, ISO code and name. Its protobuf tags step by 10, which
 * leaves unused numbers between the fields.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class CountryLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ChiefCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string IsoCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string CountryName { get; set; }
    }
}
