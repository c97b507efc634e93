/*
 * Carries enterprise-wide air waybill defaults for WCF and protobuf-net serialization: code and
 * indicator strings, three flags about default values, free-text signature and trading conditions,
 * several defaults held as plain ints, and a house image as raw bytes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class EnterpriseAirWaybillConfigurationDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid EnterpriseAirWaybillConfigurationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string IataCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Cass { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DefaultCurrency { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string WeightValuationIndicator { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string OtherChargesIndicator { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public bool NoDefaultValueForCarriage { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public bool NoDefaultValueForCustoms { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public bool NoDefaultValueForInsurance { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string Signature { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string TradingConditions { get; set; }

        /// <summary>
        /// The four ...Default members and DefaultSciType are bare ints, so neither serializer
        /// checks a value against any defined set; under default settings protobuf-net does not
        /// write zero, which reads back as zero.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public int AlsoNotifyDefault { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public int OtherServiceInfoDefault { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public int AccountingInformationDefault { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public int SpecialServiceRequestDefault { get; set; }

        /// <summary>
        /// Raw bytes with no format stated in the contract; a null array is left out of the
        /// protobuf output.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public byte[] HouseImage { get; set; }
        
        [DataMember]
        [ProtoMember(170)]
        public int DefaultSciType { get; set; }
        #endregion
    }
}
