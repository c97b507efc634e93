/*
 * Carries the header of one air waybill: its prefix, master and house numbers, airport, parties,
 * routing, rating, charges, signature and FWB message data, plus audit fields. Nested DTOs such as
 * AirWaybillAddressDto and AirWaybillFwbDataDto hang off it, so one instance serializes as a whole
 * tree through DataContractSerializer or protobuf-net. Parent holds an EntityIdentifierDto.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AirWaybillHeaderDto
    {
        /// <summary>
        /// Non-nullable Guid, so an unset id is Guid.Empty rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto Parent
        {
            get;
            set;
        }

        /// <summary>
        /// Prefix, master and house are kept as separate strings; nothing here joins or validates
        /// them.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string AirWaybillPrefix
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public string AirWaybillMaster
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(50)]
        public string AirWaybillHouse
        {
            get; 
            set;
        }

        [DataMember]
        [ProtoMember(60)]
        public string Airport
        {
            get;
            set;
        }

        /// <summary>
        /// FwbStatus is a lookup DTO while AwbStatus at tag 240 is a plain string; this class links
        /// the two in no way.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public FwbStatusLookupDto FwbStatus
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(80)]
        public string IssuingCarrierAgentDetail
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(90)]
        public string AgentIataCode
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(100)]
        public string AccountNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Shipper and Consignee share AirWaybillAddressDto, so each carries its own free text and
        /// FWB address.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public AirWaybillAddressDto Shipper
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(120)]
        public AirWaybillAddressDto Consignee
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(130)]
        public AccountingInformationDto AccountingInformation
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(140)]
        public HandlingInformationDto HandlingInformation
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(150)]
        public RoutingDto Routing
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(160)]
        public SpecialHandlingDto SpecialHandling
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(170)]
        public RatingDetailDto RatingDetail
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(180)]
        public ChargesDto Charges
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(190)]
        public SignatureDetailDto SignatureDetails
        {
            get;
            set;
        }

        /// <summary>
        /// FwbData holds the full set of FWB sections; SendFwbMessage and DataChanged are plain
        /// flags that nothing in this class ties to its content.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public AirWaybillFwbDataDto FwbData
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(210)]
        public bool SendFwbMessage
        {
            get;
            set;
        }

        /// <summary>
        /// A plain int with no enum type here, so an unset value reads as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public int AirWaybillType
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(230)]
        public string NatureAndQuantityOfGoods
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(240)]
        public string AwbStatus
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(250)]
        public string IssuingCarrier
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(260)]
        public string SupplementaryCustomsInformation
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(270)]
        public string IssuingCarrierAgentFwbName
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(280)]
        public string IssuingCarrierAgentPlaceFwbName
        {
            get;
            set;
        }

        /// <summary>
        /// Tag 285 sits between 280 and 290, so the audit tags that follow keep their numbers;
        /// protobuf-net identifies members by tag, not by position in the file.
        /// </summary>
        [DataMember]
        [ProtoMember(285)]
        public bool DataChanged
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable while ModifiedBy and ModifiedOn are nullable,
        /// so a header with no modification set holds null in both rather than default values.
        /// </summary>
        [DataMember]
        [ProtoMember(290)]
        public Guid CreatedBy { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        [ProtoMember(310)]
        public Guid? ModifiedBy { get; set; }
        [DataMember]
        [ProtoMember(320)]
        public DateTime? ModifiedOn { get; set; }
    }
}
