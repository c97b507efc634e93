/*
 * Result data returned after a declaration is saved: its identifier, integer row version, status
 * lookup, creation stamp and the time of its current status.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [ProtoContract]
    [DataContract]
    public class CdsSaveDeclarationResultInformationDto
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public int RowVersion { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public CdsDeclarationStatusLookupDto DeclarationStatus { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// CreatedBy holds a Guid identifier, not a user name.
        /// </summary>
        [ProtoMember(50)]
        [DataMember]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// StatusDateTime is kept apart from CreatedOn, so the two times can differ once the status
        /// changes.
        /// </summary>
        [ProtoMember(60)]
        [DataMember]
        public DateTime StatusDateTime { get; set; }
    }
}
