/*
 * Customs status lookup row that pairs an id with a description and a code, under protobuf tags 10
 * to 30.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class CustomsStatusLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }
    }
}
