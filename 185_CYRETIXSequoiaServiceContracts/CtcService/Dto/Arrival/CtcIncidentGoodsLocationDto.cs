/*
 * Location of an incident, referenced from CtcArrivalIncidentDto.GoodsLocation. Every member is a
 * string, latitude and longitude included, so this class enforces no numeric format or range. It
 * can hold a location code, coordinates, an EORI with a name, or a street address next to the
 * identification qualifier. Nothing here checks which of these are filled in.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival
{
    [DataContract]
    [ProtoContract]
    public class CtcIncidentGoodsLocationDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string IdentificationQualifier { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string UNLocode { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Latitude { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string Longitude { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string Eori { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string AddressStreet { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string AddressPostCode { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string AddressCity { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public string Country { get; set; }
    }
}
