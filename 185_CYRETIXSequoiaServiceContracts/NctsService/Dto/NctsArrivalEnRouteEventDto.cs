/*
 * Describes one event recorded en route for an arrival: its place and country, an optional
 * incident, an optional transhipment and the seals involved. Its tags match its DataMember orders,
 * as in the other NCTS contracts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsArrivalEnRouteEventDto
    {
         /// <summary>
         /// Seals starts as an empty list so seal numbers can be appended directly to a newly built
         /// event.
         /// </summary>
         public NctsArrivalEnRouteEventDto()
        {
            Seals = new List<NctsSealDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsArrivalEnRouteEventId { get; set; }

        /// <summary>
        /// ItemNumber is a plain int, so an event whose number is never assigned carries 0.
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public int ItemNumber { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public bool IsAlreadyInNcts { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string Place { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public CountryLookupDto Country { get; set; }

        /// <summary>
        /// Incident and Transhipment are separate optional references at tags 60 and 70; either can
        /// be null when sent.
        /// </summary>
        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public NctsEnRouteEventIncidentDto Incident { get; set; }

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public NctsEnRouteEventTranshipmentDto Transhipment { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public IList<NctsSealDto> Seals { get; set; }
    }
}
