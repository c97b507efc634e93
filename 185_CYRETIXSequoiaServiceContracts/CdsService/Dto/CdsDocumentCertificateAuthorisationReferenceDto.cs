/*
 * Records one document, certificate or authorisation reference on a declaration: its type and
 * identifier, status and reason, an optional quantity with unit, an optional validity date and the
 * issuing authority.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsDocumentCertificateAuthorisationReferenceDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsDocumentCertificateAuthorisationReferenceId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Type { get; set; }

        [DataMember, ProtoMember(30)]
        public string Identifier { get; set; }

        [DataMember, ProtoMember(40)]
        public int Order { get; set; }

        [DataMember, ProtoMember(50)]
        public string Status { get; set; }

        [DataMember, ProtoMember(60)]
        public string Reason { get; set; }

        /// <summary>
        /// Quantity and ValidityDate are nullable, so absent values stay null. Unit is only a
        /// string, and nothing here ties it to Quantity.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public decimal? Quantity { get; set; }

        [DataMember, ProtoMember(80)]
        public string Unit { get; set; }

        [DataMember, ProtoMember(90)]
        public DateTime? ValidityDate { get; set; }

        [DataMember, ProtoMember(100)]
        public string IssuingAuthority { get; set; }
    }
}
