/*
 * Describes the transhipment part of an en-route event: transport and endorsement countries, the
 * transport identity, the endorsement date, authority and place, and the containers moved. The
 * containers travel as a nested list of NctsContainerDto.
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
    public class NctsEnRouteEventTranshipmentDto
    {
        /// <summary>
        /// Containers starts as an empty list so container entries can be added to a new
        /// transhipment without a null check.
        /// </summary>
        public NctsEnRouteEventTranshipmentDto()
        {
            Containers = new List<NctsContainerDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsEnRouteEventTranshipmentId { get; set; }

        /// <summary>
        /// TransportCountry and EndorsementCountry share a type and differ only by tag (20 and 30).
        /// Swapping their tags would silently exchange the two values for any reader built on the
        /// old numbering.
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public CountryLookupDto TransportCountry { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public CountryLookupDto EndorsementCountry { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string TransportIdentity { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public DateTime? EndorsementDate { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string EndorsementAuthority { get; set; }

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string EndorsementPlace { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public IList<NctsContainerDto> Containers { get; set; }
    }
}
