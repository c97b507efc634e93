/*
 * Returns what a declaration save produced: the declaration's identifier, its row version, a
 * status lookup, the creation time and creator, and the time of the status.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsSaveDeclarationResultInformationDto
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        [DataMember, ProtoMember(20)]
        public int RowVersion { get; set; }

        [DataMember, ProtoMember(30)]
        public CdsDeclarationStatusLookupDto DeclarationStatus { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// CreatedBy is a Guid, so Guid.Empty stands for an unset creator.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public Guid CreatedBy { get; set; }

        [DataMember, ProtoMember(60)]
        public DateTime StatusDateTime { get; set; }
    }
}
