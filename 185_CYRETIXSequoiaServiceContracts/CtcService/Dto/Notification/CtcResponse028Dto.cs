/*
 * Carries a 028 response: local and movement reference numbers, an acceptance date, the departure
 * office, the holder's identification number and the holder as a CtcPartyDto.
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
    public class CtcResponse028Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Unlike the other timestamps this name has no Utc suffix, and DateTime? itself does not
        /// say which time zone the value is in.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public DateTime? AcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string DepartureCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string TirHolderIdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public CtcPartyDto HolderOfTheTransitProcedureAddress { get; set; }
    }
}
