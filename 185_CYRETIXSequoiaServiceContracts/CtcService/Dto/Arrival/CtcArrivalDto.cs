/*
 * Arrival record that both DataContractSerializer and protobuf-net can serialize. Through the
 * other arrival DTOs it nests authorisations, incidents, message summaries and a goods location,
 * and it ends with audit fields for creation and modification. The protobuf tags rise in steps
 * with gaps, so new fields can take the numbers in between. Each tag must stay unique and
 * unchanged so that payloads written earlier still decode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival
{
    [DataContract()]
    [ProtoContract()]
    public class CtcArrivalDto
    {
        [DataMember] [ProtoMember(50)] public Guid CtcArrivalId { get; set; }

        [DataMember] [ProtoMember(100)] public string DeclarantEori { get; set; }

        [DataMember] [ProtoMember(150)] public string TraderReference { get; set; }

        [DataMember] [ProtoMember(200)] public string MovementReferenceNumber { get; set; }

        [DataMember] [ProtoMember(300)] public DateTime? ArrivalDateTimeUtc { get; set; }

        [DataMember] [ProtoMember(400)] public bool? IsSimplified { get; set; }

        [DataMember] [ProtoMember(500)] public bool? IsIncident { get; set; }

        /// <summary>
        /// Each list property starts empty, so code can add to it without a null check.
        /// DataContractSerializer does not run initializers, so after that kind of deserialization
        /// a list absent from the input comes back null.
        /// </summary>
        [DataMember] [ProtoMember(600)] public List<CtcArrivalAuthorisationDto> Authorisations { get; set; } = new List<CtcArrivalAuthorisationDto>();

        [DataMember] [ProtoMember(700)] public string DestinationCustomsOffice { get; set; }

        [DataMember] [ProtoMember(800)] public string DestinationTraderIdentifier { get; set; }

        [DataMember] [ProtoMember(820)] public string DestinationTraderShortCode { get; set; }

        [DataMember] [ProtoMember(850)] public Guid? DestinationTraderId { get; set; }

        [DataMember] [ProtoMember(860)] public string DestinationTraderName { get; set; }

        [DataMember] [ProtoMember(900)] public string DestinationLanguage { get; set; }

        [DataMember] [ProtoMember(1000)] public CtcGoodsLocationDto GoodsLocation { get; set; }

        [DataMember] [ProtoMember(1100)] public List<CtcArrivalIncidentDto> Incidents { get; set; } = new List<CtcArrivalIncidentDto>();

        [DataMember] [ProtoMember(1150)] public List<CtcMessageSummaryDto> MessagesSummary { get; set; } = new List<CtcMessageSummaryDto>();

        [DataMember] [ProtoMember(1200)] public string LatestStatusDescription { get; set; }

        [DataMember] [ProtoMember(1250)] public int? LatestStatusCode { get; set; }

        [DataMember] [ProtoMember(1300)] public DateTime? LatestStatusTimeUtc { get; set; }

        // Auditable entity fields

        [DataMember] [ProtoMember(1400)] public string CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an unset value is DateTime.MinValue rather
        /// than null, unlike the nullable arrival and status times above.
        /// </summary>
        [DataMember] [ProtoMember(1500)] public DateTime CreatedOn { get; set; }

        [DataMember] [ProtoMember(1600)] public string ModifiedBy { get; set; }

        [DataMember] [ProtoMember(1700)] public DateTime ModifiedOn { get; set; }
    }
}
