/*
 * Describes a rejection by the destination office, which CtcResponseDto exposes as
 * DestinationOfficeRejection. Unlike the departure rejection, it has no local reference or holder
 * details; it names the destination office and trader and keeps the same list of functional
 * errors.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse057Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public String RejectionType { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public DateTime? RejectionUtc { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String RejectionCode { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public String RejectionReason { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public String DestinationCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(700)]
        public String DestinationTraderIdentificationNumber { get; set; }
        /// <summary>
        /// The list is empty by default, so code that builds this object can add errors without a
        /// null check.
        /// </summary>
        [DataMember]
        [ProtoMember(800)]
        public List<CtcFunctionalErrorDto> Errors { get; set; } = new List<CtcFunctionalErrorDto>();
    }
}
