/*
 * Wire contract for an organisation; OrganisationDtoMapper moves OrganisationId to and from the
 * domain Id and leaves the other fields to matching by name.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class OrganisationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid OrganisationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string OrganisationName { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Eori { get; set; }
    }
}
