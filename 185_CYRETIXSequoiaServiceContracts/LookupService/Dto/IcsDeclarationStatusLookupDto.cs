/*
 * Describes one Ics declaration status: an integer code, a description, and flags for allowed
 * actions and for which notifications a change to this status should raise.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class IcsDeclarationStatusLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid IcsDeclarationStatusLookupId { get; set; }

        /// <summary>
        /// Code is an int, so it reads back as 0 when absent, and changing its type would change
        /// the wire type for tag 20.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool CanSend { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public bool CanDelete { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public bool ShouldPublishToastNotification { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public bool ShouldPublishStatusUpdatedEvent { get; set; }
    }
}
