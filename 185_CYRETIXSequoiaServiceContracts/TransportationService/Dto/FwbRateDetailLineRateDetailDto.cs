/*
 * Holds the rating figures of one rate line: pieces, weights, rate class and its basis, commodity
 * item, percentage, rate or charge, discount and totals.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailLineRateDetailDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailLineRateDetailId
        {
            get;
            set;
        }

        /// <summary>
        /// Nearly every figure is nullable, so unset values stay distinct from zero and are left
        /// out of the protobuf data.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int? NumberOfPieces
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(30)]
        public string RateCombinationPoint
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public string WeightCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gross and chargeable weight are separate members, and no code here derives one from the
        /// other.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal? GrossWeight
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(60)]
        public string RateClassCode
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(70)]
        public int? CommodityItemNumber
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(80)]
        public string UldRateClassType
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(90)]
        public string RateClassCodeBasis
        {
            get;
            set;
        }

        /// <summary>
        /// An int, so a percentage carries no fraction.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int? ClassRatePercentage
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(110)]
        public decimal? ChargeableWeight
        {
            get;
            set;
        }

        /// <summary>
        /// RateOrCharge, RateChargeDiscount, TotalChargeAmount and TotalDiscountAmount are stored
        /// as given; this class computes no total from rate and weight.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public decimal? RateOrCharge
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(130)]
        public decimal? RateChargeDiscount
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(140)]
        public decimal? TotalChargeAmount
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(150)]
        public decimal? TotalDiscountAmount
        {
            get;
            set;
        }
    }
}
