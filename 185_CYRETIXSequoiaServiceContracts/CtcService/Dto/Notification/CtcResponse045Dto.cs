/*
 * Describes a write-off notification for one movement: its reference number, write-off time and
 * departure office, the TIR holder with party details, and the guarantor; CtcResponseDto exposes
 * it as WriteOffNotification.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse045Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        /// <summary>
        /// This is nullable, so a missing write-off time stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public DateTime? WriteOffUtc { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String DepartureCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String TirHolderIdentificationNumber { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
        [DataMember]
        [ProtoMember(600)]
        public CtcPartyDto Guarantor { get; set; }
    }
}
