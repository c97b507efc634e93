/*
 * Describes one measure document through lookup references for measure group, measure type, tax
 * rate, preference code and process code, plus a free-text description and a tariff flag.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class MeasureDocumentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid MeasureDocumentId { get; set; }

        /// <summary>
        /// Same two lookup types as CpcMeasureDto uses for its group and type.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public CpcMeasureGroupLookupDto CpcMeasureGroup { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CpcMeasureTypeLookupDto CpcMeasureType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public TaxRateLookupDto TaxRate { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public PreferenceCodeLookupDto PreferenceCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public MeasureProcessCodeLookupDto MeasureProcessCode { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Description { get; set; }

        /// <summary>
        /// Plain bool, so false is both the explicit value and what is read when the member is
        /// absent.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public bool IsTariffMeasure { get; set; }
    }
}
