/*
 * Pairs a commodity measure with its preference correlation so both travel together as a WCF data
 * contract and through protobuf-net, each under its own ProtoMember tag.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CommodityMeasurePreferenceCorrelationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public CommodityMeasureV4Dto CommodityMeasure { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public MeasurePreferenceCorrelationDto MeasurePreferenceCorrelation { get; set; }
    }
}
