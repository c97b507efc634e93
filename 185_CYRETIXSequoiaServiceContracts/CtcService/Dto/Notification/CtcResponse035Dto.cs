/*
 * Carries a 035 recovery notification: movement reference, acceptance and notification times and
 * text, an amount claimed with its currency, two customs offices, the holder's identification
 * number, and the holder and guarantor as CtcPartyDto objects.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse035Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public DateTime? AcceptanceDateUtc { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public DateTime? RecoveryNotificationUtc { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string RecoveryNotification { get; set; }

        /// <summary>
        /// AmountClaimed and Currency are separate fields with no link in code, so a consumer reads
        /// them together; null means no amount was sent, not zero.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public decimal? AmountClaimed { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string Currency { get; set; }

        /// <summary>
        /// Two offices are kept, departure and recovery, and each may hold its own code.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public string DepartureCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string DepartureRecoveryCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public string TirHolderIdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public CtcPartyDto Guarantor { get; set; }
    }
}
