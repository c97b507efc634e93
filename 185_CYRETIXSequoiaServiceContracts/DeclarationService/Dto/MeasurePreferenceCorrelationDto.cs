/*
 * Links a CPC measure group and type to a tax rate and a preference code, with a flag that marks
 * tariff measures. The class is marked ProtoContract only, without DataContract, and protobuf-net
 * reads the member tags below.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [ProtoContract]
    public class MeasurePreferenceCorrelationDto
    {
        [DataMember, ProtoMember(10)]
        public Guid MeasurePreferenceCorrelationId { get; set; }

        [DataMember, ProtoMember(20)]
        public CpcMeasureGroupLookupDto CpcMeasureGroup { get; set; }

        [DataMember, ProtoMember(30)]
        public CpcMeasureTypeLookupDto CpcMeasureType { get; set; }

        [DataMember, ProtoMember(40)]
        public TaxRateLookupDto TaxRate { get; set; }

        [DataMember, ProtoMember(50)]
        public PreferenceCodeLookupDto PreferenceCode { get; set; }

        [DataMember, ProtoMember(60)]
        public bool IsTariffMeasure { get; set; }
    }
}
