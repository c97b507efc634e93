/*
 * Holds the figures that build up the value of a GB declaration. Freight, discount, insurance,
 * other charges and VAT adjustment each have a currency lookup and a separate nullable amount. Air
 * transport costs, a discount percentage and a freight apportionment code follow. The class is
 * serializable by WCF and protobuf-net.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationValueBuildUpDto
    {
        /// <summary>
        /// ProtoMember numbers identify each field on the wire, not the property order; they leave
        /// gaps of 10, and renumbering one breaks data already serialized.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid ValueBuildUpId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public UnLocationLookupDto ForeignAirport { get; set; }

        /// <summary>
        /// Each currency pairs by name with an amount further down, for example
        /// FreightChargeCurrency with FreightChargeAmount, and nothing here requires both to be set
        /// together.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public CurrencyLookupDto FreightChargeCurrency { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CurrencyLookupDto DiscountCurrency { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public CurrencyLookupDto InsuranceCurrency { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public CurrencyLookupDto OtherChargesCurrency { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public CurrencyLookupDto VatValueAdjustmentCurrency { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public decimal? FreightChargeAmount { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public decimal? DiscountAmount { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public decimal? InsuranceAmount { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public decimal? OtherChargesAmount { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public decimal? VatValueAdjustmentAmount { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public decimal? AirTransportCosts { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public decimal? DiscountPercent { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string FreightApportionmentCode { get; set; }
    }
}
