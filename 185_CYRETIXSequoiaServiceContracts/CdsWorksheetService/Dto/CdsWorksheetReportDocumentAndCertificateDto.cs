/*
 * Describes one document or certificate listed on a report row, with its type, status, reference,
 * quantity and unit, validity date, issuing authority and reason. Every property is exposed to
 * DataContractSerializer by name and to protobuf-net by tag.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportDocumentAndCertificateDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Status { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Unit { get; set; }

        /// <summary>
        /// Quantity and ValidityDate are nullable, so an unset value stays null instead of becoming
        /// 0 or DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal? Quantity { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime? ValidityDate { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string IssuingAuthority { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Reason { get; set; }
    }
}
