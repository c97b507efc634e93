/*
 * Holds the cost components of a value build-up, mostly as groups of a currency string, a nullable
 * amount and a code string, and is serialisable by DataContractSerializer and protobuf-net. It
 * only stores these values and does no totalling or currency conversion.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using System;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsValueBuildUpDto
    {
        /// <summary>
        /// Only OtherAdditionsAndDeductions is pre-created. DataContractSerializer skips this
        /// constructor, so after deserialisation the list can be null, while protobuf-net runs it
        /// and appends decoded entries to this list.
        /// </summary>
        public CdsValueBuildUpDto()
        {
            OtherAdditionsAndDeductions = new List<CdsAdditionsDeductionsDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid CdsValueBuildUpId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ApportionmentMode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string AirportOfLoading { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public decimal? AirTransportCosts { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string AirTransportCostsCode { get; set; }

        /// <summary>
        /// Freight charges have a currency and an amount but, unlike the neighbouring cost groups,
        /// no code property.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string FreightChargesCurrency { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public decimal? FreightCharges { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string HandlingChargesCurrency { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public decimal? HandlingCharges { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string HandlingChargesCode { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string AllowableDiscountCurrency { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public decimal? AllowableDiscountAmount { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string AllowableDiscountAmountCode { get; set; }

        /// <summary>
        /// The discount can be given as an amount (tag 120) or as a percentage (tag 140), each with
        /// its own code. Both can be set at once, and nothing here chooses between them.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public decimal? AllowableDiscountPercentage { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string AllowableDiscountPercentageCode { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string InsuranceCurrency { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public decimal? Insurance { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string InsuranceCode { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public string OtherChargesCurrency { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public decimal? OtherCharges { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string OtherChargesCode { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string VatAdjustmentCurrency { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public decimal? VatAdjustment { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string VatAdjustmentCode { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public IList<CdsAdditionsDeductionsDto> OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// This currency belongs with the air transport fields at tags 40 and 50 but is declared
        /// last with tag 260. Protobuf-net matches by tag, so where it sits in the class does not
        /// affect the wire format.
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public string AirTransportCostsCurrency { get; set; }
    }
}
