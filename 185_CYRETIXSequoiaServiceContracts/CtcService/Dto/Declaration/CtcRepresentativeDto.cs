/*
 * Representative on a declaration, with an identification number, a nullable status, contact
 * details, a name and a short code, plus an optional account Guid under protobuf tag 10. The
 * CtcContactPersonDto under tag 300 may be null.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract()]
    [ProtoContract()]
    public class CtcRepresentativeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid? AssociatedAccountId { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string IdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? Status { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public CtcContactPersonDto ContactDetails { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string Name { get; set; }
        
        [DataMember]
        [ProtoMember(500)]
        public string ShortCode { get; set; }

    }
}
