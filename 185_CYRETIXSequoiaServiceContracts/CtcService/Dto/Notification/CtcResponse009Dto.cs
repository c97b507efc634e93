/*
 * Carries a 009 response about an invalidation: reference numbers, request and decision times, the
 * decision and whether customs started it, a reason, the departure office and the holder. Every
 * field is nullable, so a sender may leave any of them out.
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
    public class CtcResponse009Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public DateTime? InvalidationRequestUtc { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public DateTime? InvalidationDecisionUtc { get; set; }

        /// <summary>
        /// bool? keeps three states, true, false and not sent; with a plain bool a missing decision
        /// would read back as false.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public bool? InvalidationDecision { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public bool? InitiatedByCustoms { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string Reason { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string DepartureCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public string TirHolderIdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
    }
}
