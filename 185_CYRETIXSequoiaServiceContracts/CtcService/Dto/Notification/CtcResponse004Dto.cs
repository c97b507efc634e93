/*
 * Carries a 004 response: two reference numbers, the times an amendment was submitted and
 * accepted, the departure office, the holder's identification number and the holder as a
 * CtcPartyDto.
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
    public class CtcResponse004Dto
    {
        /// <summary>
        /// Tags go in steps of 100, and a tag already in use must keep its number, since
        /// protobuf-net matches fields by tag and not by property name.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public DateTime? AmendmentSubmittedUtc { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public DateTime? AmendmentAcceptedUtc { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string DepartureCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string TirHolderIdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
    }
}
