/*
 * Carries one previous-document reference of a GB declaration, serializable by both WCF data
 * contracts and protobuf-net, with its type and class sent as lookup objects and the reference
 * itself as free text.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationPreviousDocumentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid PreviousDocumentId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public PreviousDocumentTypeLookupDto Type { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public PreviousDocumentClassLookupDto Class { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Reference { get; set; }
    }
}
