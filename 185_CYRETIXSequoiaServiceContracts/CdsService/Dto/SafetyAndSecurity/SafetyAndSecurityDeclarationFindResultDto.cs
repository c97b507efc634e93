/*
 * Summarizes one safety and security declaration as a search result. It holds the declaration's
 * identifier, references, status with its date and audit fields, plus a Parent reference typed as
 * EntityIdentifierDto.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityDeclarationFindResultDto
    {
        /// <summary>
        /// Parent may be null; when set, it is written as a nested message under tag 10.
        /// </summary>
        [DataMember]
        [ProtoMember( 10 )]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember( 50 )]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember( 60 )]
        public string Status { get; set; }

        [DataMember]
        [ProtoMember( 70 )]
        public DateTime? StatusDate { get; set; }

        [DataMember]
        [ProtoMember( 80 )]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Every timestamp here is nullable, including CreatedOn, so a missing value stays null
        /// rather than becoming DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember( 90 )]
        public DateTime? CreatedOn { get; set; }

        [DataMember]
        [ProtoMember( 100 )]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember( 110 )]
        public DateTime? ModifiedOn { get; set; }
    }
}
