/*
 * Holds one country of a declaration's itinerary as a free string; the sequence comes from the
 * list holding these entries.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityRoutingCountryDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string Country { get; set; }
    }
}
