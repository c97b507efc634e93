/*
 * Describes the incident part of an en-route event: an endorsement country lookup, free-text
 * information, and the date, authority and place of the endorsement. Its field tags run from 10 to
 * 60 in steps of ten.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsEnRouteEventIncidentDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsEnRouteEventIncidentId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public CountryLookupDto EndorsementCountry { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string Information { get; set; }

        /// <summary>
        /// EndorsementDate is nullable, so an incident with no endorsement date is sent without
        /// that field rather than with a default DateTime.
        /// </summary>
        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public DateTime? EndorsementDate { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public string EndorsementAuthority { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string EndorsementPlace { get; set; }
    }
}
