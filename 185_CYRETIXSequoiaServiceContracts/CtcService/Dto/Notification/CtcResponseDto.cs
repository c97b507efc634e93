/*
 * Defines an envelope for CTC notifications and the incident entry used inside it. CtcResponseDto
 * carries shared header fields (message name, trader, local and movement reference numbers, and
 * preparation time), followed by one property per message type, each holding the matching response
 * DTO. Nothing in the class limits how many message properties are set, so a reader has to find
 * the populated one. Both classes serialize through DataContractSerializer and protobuf-net, so
 * the ProtoMember tags form the wire contract.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponseDto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MessageName { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String TraderReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String LocalReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String MovementReferenceNumber { get; set; }
        /// <summary>
        /// Tag 450 sits between header tag 400 and the first message tag 500. A new member needs a
        /// tag not yet used in this class, and changing an existing tag breaks data already written
        /// with it. Unlike the message times, this is a non-nullable DateTime, so an unset value
        /// reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(450)]
        public DateTime PreparationDateTimeUtc { get; set; }
        #region Messages definitions
        /// <summary>
        /// Each message property is null until set, and the class does not enforce that exactly one
        /// is populated.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public CtcResponse004Dto AmendmentAcceptance { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public CtcResponse009Dto InvalidationDecision { get; set; }
        [DataMember]
        [ProtoMember(700)]
        public CtcResponse019Dto Discrepancies { get; set; }
        [DataMember]
        [ProtoMember(800)]
        public CtcResponse022Dto NotificationToAmendDeclaration { get; set; }
        [DataMember]
        [ProtoMember(900)]
        public CtcResponse025Dto GoodsReleaseNotification { get; set; }
        [DataMember]
        [ProtoMember(1000)]
        public CtcResponse028Dto MrnAllocated { get; set; }
        [DataMember]
        [ProtoMember(1100)]
        public CtcResponse029Dto ReleaseForTransit { get; set; }
        [DataMember]
        [ProtoMember(1200)]
        public CtcResponse035Dto RecoveryNotification { get; set; }
        [DataMember]
        [ProtoMember(1300)]
        public CtcResponse043Dto UnloadingPermission { get; set; }
        [DataMember]
        [ProtoMember(1400)]
        public CtcResponse045Dto WriteOffNotification { get; set; }
        [DataMember]
        [ProtoMember(1500)]
        public CtcResponse051Dto NoReleaseForTransit { get; set; }
        [DataMember]
        [ProtoMember(1600)]
        public CtcResponse055Dto GuaranteeNotValid { get; set; }
        [DataMember]
        [ProtoMember(1700)]
        public CtcResponse056Dto DepartureOfficeRejection { get; set; }
        [DataMember]
        [ProtoMember(1800)]
        public CtcResponse057Dto DestinationOfficeRejection { get; set; }
        [DataMember]
        [ProtoMember(1900)]
        public CtcResponse060Dto ControlDecisionNotification { get; set; }
        [DataMember]
        [ProtoMember(2000)]
        public CtcResponse182Dto ForwardedIncidentNotification { get; set; }
        [DataMember]
        [ProtoMember(2100)]
        public CtcResponse928Dto Acknowledgement { get; set; }
        #endregion
    }

    /// <summary>
    /// One incident in a forwarded incident notification, with its code, text, endorsement details,
    /// location, transport equipment and transport means.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcResponseIncidentsDto
    {
        [DataMember]
        [ProtoMember(100)]
        public Int32? SequenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String Code { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String Text { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public DateTime? EndorsementUtc { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public String EndorsementAuthority { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public String EndorsementPlace { get; set; }
        [DataMember]
        [ProtoMember(700)]
        public String EndorsementCountry { get; set; }
        [DataMember]
        [ProtoMember(800)]
        public CtcResponse043GoodsLocationDto Location { get; set; }
        /// <summary>
        /// This starts as an empty list; DataContractSerializer skips initializers, so an incident
        /// without equipment can deserialize with null here.
        /// </summary>
        [DataMember]
        [ProtoMember(900)]
        public List<CtcTransportEquipmentDto> TransportEquipment { get; set; } =
            new List<CtcTransportEquipmentDto>();
        /// <summary>
        /// This is held as a nullable integer rather than a bool, and this class gives no meaning
        /// to its values.
        /// </summary>
        [DataMember]
        [ProtoMember(1000)]
        public Int32? ContainerIndicator { get; set; }
        [DataMember]
        [ProtoMember(1100)]
        public CtcTransportMeansDto TransportMeans { get; set; }
    }
}
