/*
 * Describes a shed by id and code, with a nested lookup DTO for its location. Protobuf-net
 * serializes that object as an embedded message under tag 30 and omits it when it is null.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{
    [DataContract]
    [ProtoContract]
    public class QuanebexShedDto
    {
        [ProtoMember(10)]
        [DataMember]
        public Guid QuanebexShedId { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string Code { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public UnLocationLookupDto Location { get; set; }
    }
}
