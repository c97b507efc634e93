/*
 * Describes a rejection by the departure office, which CtcResponseDto exposes as
 * DepartureOfficeRejection. It carries the movement and local reference numbers, the rejection
 * type, time, code and reason, the holder and representative details, and a list of functional
 * errors for the rejection.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse056Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String LocalReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String RejectionType { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public DateTime? RejectionUtc { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public String RejectionCode { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public String RejectionReason { get; set; }
        [DataMember]
        [ProtoMember(700)]
        public String DepartureCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(800)]
        public String TirHolderIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(900)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
        [DataMember]
        [ProtoMember(1000)]
        public String RepresentativeIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(1100)]
        public String RepresentativeStatus { get; set; }
        /// <summary>
        /// The list starts empty when the object is built in code or by protobuf-net, which adds
        /// decoded errors to it; DataContractSerializer does not run this initializer.
        /// </summary>
        [DataMember]
        [ProtoMember(1200)]
        public List<CtcFunctionalErrorDto> Errors { get; set; } = new List<CtcFunctionalErrorDto>();
    }
}
