/*
 * Describes the goods of a rate line: a description type, goods text and consolidation,
 * dimensions, volume, ULD number, shipper's load and count, a harmonised commodity code and
 * country of origin.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailLineDescriptionDetailDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailLineDescriptionDetailId
        {
            get;
            set;
        }

        /// <summary>
        /// Tag 15 sits between 10 and 20, so later tags keep their values; protobuf-net writes the
        /// enum as its integer value, so renumbering enum members changes what stored data means.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public FwbRateLineDescription FwbRateLineDescriptionType { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string GoodsDescription
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public string Consolidation
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public FwbRateDetailLineDimensionDto RateDetailLineDimension
        {
            get;
            set;
        }



        [DataMember]
        [ProtoMember(50)]
        public FwbRateDetailLineVolumeDto RateDetailLineVolume
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(60)]
        public FwbRateDetailLineUldNumberDto RateDetailLineUldNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a count of zero and an absent count stay distinct.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public int? ShippersLoadAndCount
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(80)]
        public string HarmonisedCommodityCode
        {
            get;
            set;
        }

        /// <summary>
        /// A lookup DTO, so the whole lookup object travels with each line.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public CountryLookupDto CountryOfOriginOfGoods
        {
            get;
            set;
        }
    }
}
