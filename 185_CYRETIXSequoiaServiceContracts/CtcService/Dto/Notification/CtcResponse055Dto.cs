/*
 * Models the guarantee-not-valid message for one movement, which CtcResponseDto exposes as
 * GuaranteeNotValid. The top class holds the movement, acceptance time, office and holder, plus
 * two lists. One list holds guarantee references with a Code and Reason. The other holds invalid
 * guarantee references with a reason code, text and description. Each entry carries a nullable
 * SequenceNumber, and nothing here keeps those numbers unique or in order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse055Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public DateTime? DeclarationAcceptanceUtc { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String DepartureCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String TirHolderIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
        /// <summary>
        /// Both lists start empty, so an object built in code never has a null collection;
        /// DataContractSerializer skips field initializers on deserialization, so a missing element
        /// there can still leave a list null.
        /// </summary>
        [DataMember]
        [ProtoMember(600)]
        public List<CtcResponse055GuaranteeReferenceDto> GuaranteeReference { get; set; } =
            new List<CtcResponse055GuaranteeReferenceDto>();
        [DataMember]
        [ProtoMember(700)]
        public List<CtcResponse055InvalidGuaranteeReferenceDto> InvalidGuaranteeReference { get; set; } =
            new List<CtcResponse055InvalidGuaranteeReferenceDto>();
    }

    [DataContract]
    [ProtoContract]
    public class CtcResponse055GuaranteeReferenceDto
    {
        /// <summary>
        /// This is nullable, so an absent sequence number stays null rather than reading as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public Int32? SequenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String ReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String Code { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String Reason { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class CtcResponse055InvalidGuaranteeReferenceDto
    {
        [DataMember]
        [ProtoMember(100)]
        public Int32? SequenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String ReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String InvalidReasonCode { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String InvalidReasonText { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public String InvalidCodeDescription { get; set; }
    }
}
