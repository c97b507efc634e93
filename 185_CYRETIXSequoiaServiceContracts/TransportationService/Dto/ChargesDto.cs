using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents the Charges DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ChargesDto
    {
        /// <summary>
        /// Gets or sets the Air Waybill Charges Id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillChargesId { get; set; }

        /// <summary>
        /// Gets or sets the Prepaid Weight Charge.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public decimal? PrepaidWeightCharge { get; set; }

        /// <summary>
        /// Gets or sets the Collect Weight Charge.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public decimal? CollectWeightCharge { get; set; }

        /// <summary>
        /// Gets or sets the Prepaid Valuation Charge.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public decimal? PrepaidValuationCharge { get; set; }

        /// <summary>
        /// Gets or sets the Collect Valuation Charge.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal? CollectValuationCharge { get; set; }

        /// <summary>
        /// Gets or sets the Prepaid Total Other Charges Due Agent.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public decimal? PrepaidTotalOtherChargesDueAgent { get; set; }

        /// <summary>
        /// Gets or sets the Collect Total Other Charges Due Agent.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public decimal? CollectTotalOtherChargesDueAgent { get; set; }

        /// <summary>
        /// Gets or sets the Prepaid Total Other Charges Due Carrier.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public decimal? PrepaidTotalOtherChargesDueCarrier { get; set; }

        /// <summary>
        /// Gets or sets the Collect Total Other Charges Due Carrier.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal? CollectTotalOtherChargesDueCarrier { get; set; }

        /// <summary>
        /// Gets or sets the Total Prepaid.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public decimal? TotalPrepaid { get; set; }

        /// <summary>
        /// Gets or sets the Total Collect.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public decimal? TotalCollect { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [print as agreed].
        /// </summary>
        /// <value>
        /// <c>true</c> if [print as agreed]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(120)]
        public bool PrintAsAgreed { get; set; }

        /// <summary>
        /// Gets or sets the Prepaid Tax.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public decimal? PrepaidTax { get; set; }

        /// <summary>
        /// Gets or sets the Collect Tax.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public decimal? CollectTax { get; set; }

        /// <summary>
        /// Gets or sets the First OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public OtherChargeDto OtherCharge1 { get; set; }

        /// <summary>
        /// Gets or sets the Second OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public OtherChargeDto OtherCharge2 { get; set; }

        /// <summary>
        /// Gets or sets the Third OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public OtherChargeDto OtherCharge3 { get; set; }

        /// <summary>
        /// Gets or sets the Fourth OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public OtherChargeDto OtherCharge4 { get; set; }

        /// <summary>
        /// Gets or sets the Fifth OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public OtherChargeDto OtherCharge5 { get; set; }

        /// <summary>
        /// Gets or sets the Sixth OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public OtherChargeDto OtherCharge6 { get; set; }

        /// <summary>
        /// Gets or sets the Seventh OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(210)]
        public OtherChargeDto OtherCharge7 { get; set; }

        /// <summary>
        /// Gets or sets the Eighth OtherCharge.
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public OtherChargeDto OtherCharge8 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [total unlocked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [total unlocked]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(230)]
        public bool TotalUnlocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [total other charges due carrier unlocked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [total other charges due carrier unlocked]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(240)]
        public bool TotalOtherChargesDueCarrierUnlocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [total other charges due agent unlocked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [total other charges due agent unlocked]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(250)]
        public bool TotalOtherChargesDueAgentUnlocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [tax unlocked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [tax unlocked]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(260)]
        public bool TaxUnlocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [valuation charge unlocked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [valuation charge unlocked]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(270)]
        public bool ValuationChargeUnlocked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [weight charge unlocked].
        /// </summary>
        /// <value>
        /// <c>true</c> if [weight charge unlocked]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(280)]
        public bool WeightChargeUnlocked { get; set; }
    }
}
