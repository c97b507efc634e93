/*
 * Wire contract for a badge, serialised by both the data contract serializer and protobuf-net;
 * BadgeDtoMapper converts it to and from IBadge.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class BadgeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid BadgeId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Role { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Location { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public BadgeType BadgeType { get; set; }

        /// <summary>
        /// Named BadgeGateway on the domain side, so the mapper copies it by hand rather than by
        /// name matching.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string GatewayName { get; set; }
    }
}
