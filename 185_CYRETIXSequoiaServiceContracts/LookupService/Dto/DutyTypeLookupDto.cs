/*
 * Duty type lookup row that pairs an id with a description and a code under protobuf tags 1 to 3.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class DutyTypeLookupDto
    {
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string Code { get; set; }
    }
}
