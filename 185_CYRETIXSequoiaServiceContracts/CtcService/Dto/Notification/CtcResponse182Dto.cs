/*
 * Holds a forwarded incident notification for one movement, which CtcResponseDto exposes as
 * ForwardedIncidentNotification: the incident time, the departure and registration offices, and
 * the incidents themselves as CtcResponseIncidentsDto entries declared next to CtcResponseDto.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcResponse182Dto
    {
        [DataMember]
        [ProtoMember(100)]
        public String MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public DateTime? IncidentUtc { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public String DepartureCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public String RegistrationCustomsOffice { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public List<CtcResponseIncidentsDto> Incidents { get; set; } = new List<CtcResponseIncidentsDto>();
    }
}
