/*
 * Customs office lookup row giving each office's Guid Id, Code, Name and City, bound to protobuf
 * tags 10 through 40.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class CustomsOfficeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public string Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Name { get; set; }

        [DataMember, ProtoMember(40)]
        public string City { get; set; }
    }
}
