/*
 * Describes one document attached to a declaration header or item. Its code and status come as
 * whole lookup objects, and the other fields are plain values.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationDocumentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DocumentId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DocumentCodeLookupDto Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DocumentStatusLookupDto Status { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Part { get; set; }

        /// <summary>
        /// Quantity is nullable, so protobuf-net writes nothing when it is null and a reader gets
        /// null back rather than zero.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal? Quantity { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Reason { get; set; }
    }
}
