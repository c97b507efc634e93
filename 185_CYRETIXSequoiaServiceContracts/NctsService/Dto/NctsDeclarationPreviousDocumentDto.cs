/*
 * Records one previous document referenced by a declaration item, as a type lookup plus a
 * reference and free-text information. It uses the same dual serializer attributes as its
 * siblings, and it has no collections, so it needs no constructor.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationPreviousDocumentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationPreviousDocumentId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public NctsPreviousDocumentTypeLookupDto Type { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string OtherInformation { get; set; }
    }
}
