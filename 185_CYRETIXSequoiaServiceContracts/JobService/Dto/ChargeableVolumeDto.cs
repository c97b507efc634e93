/*
 * Wire form of a chargeable volume: job totals for pieces, gross weight, chargeable weight and
 * volume, plus a volume code, a volume conversion, a parent entity reference and the dimension
 * lines. ChargeableVolumeDtoMapper converts it to and from IChargeableVolume.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    [DataContract, ProtoContract]
    public class ChargeableVolumeDto
    {
        public ChargeableVolumeDto()
        {
            // Starts Dimensions empty so a new instance can be filled without a null check. The
            // data contract serializer does not run constructors, so a deserialised instance can
            // still carry null, and the mapper checks for that.
            Dimensions = new List<ChargeableDimensionDto>();
        }

        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(20)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember, ProtoMember(30)]
        public VolumeCodeDto VolumeCode { get; set; }

        [DataMember, ProtoMember(40)]
        public VolumeConversionDto VolumeConversion { get; set; }

        /// <summary>
        /// This flag sits beside the totals and the Dimensions list; no rule here ties the two
        /// together.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public bool NoDimensionsAvailable { get; set; }

        [DataMember, ProtoMember(60)]
        public int TotalJobPieces { get; set; }

        [DataMember, ProtoMember(70)]
        public decimal TotalGrossWeight { get; set; }

        [DataMember, ProtoMember(80)]
        public decimal TotalChargeableWeight { get; set; }

        [DataMember, ProtoMember(90)]
        public decimal TotalVolume { get; set; }

        [DataMember, ProtoMember(100)]
        public IList<ChargeableDimensionDto> Dimensions { get; set; }
    }
}
