/*
 * Badge lookup row carrying a role, a location id, a default gateway and a badge type id under
 * protobuf tags 1 to 5.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class BadgeLookupDto
    {
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string Role { get; set; }

        /// <summary>
        /// Both Guid references in this row are non-nullable, so each always has a value.
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        public Guid UnLocationId { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string DefaultGateway { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public Guid BadgeTypeId { get; set; }
    }
}
