using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the Messaging Badge generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class MessagingBadgeLookupDto
    {
        /// <summary>
        /// The id of the Messaging Badge lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid MessagingBadgeLookupId { get; set; }

        /// <summary>
        /// Messaging Badge lookup item Role
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Role { get; set; }

        /// <summary>
        /// Messaging Badge lookup item Location
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Location { get; set; }

        /// <summary>
        /// Messaging Badge lookup item Gateway
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Gateway { get; set; }

        /// <summary>
        /// Messaging Badge lookup item InternalKey
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string InternalKey { get; set; }
    }
}
