/*
 * Describes one document attached to a declaration: an identifier, a set of plain strings and an
 * optional quantity, exchanged by WCF data contracts and protobuf-net under fixed tags 10 to 70.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
     ProtoContract]
    public class DeclarationDocumentDto
    {
        [DataMember, ProtoMember(10)]
        public Guid DocumentId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Status { get; set; }

        [DataMember, ProtoMember(30)]
        public string Code { get; set; }

        [DataMember, ProtoMember(40)]
        public string Part { get; set; }

        /// <summary>
        /// Null marks a quantity that was not given, which is different from 0.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public double? Quantity { get; set; }

        [DataMember, ProtoMember(60)]
        public string Reference { get; set; }

        [DataMember, ProtoMember(70)]
        public string Reason { get; set; }
    }
}
