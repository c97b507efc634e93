/*
 * Identifies a road declaration by an entity identifier from the Events contracts, with a
 * transport id string and a country lookup for that transport.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class UnarrivedRoadDeclarationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto EntityTypeIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string TransportId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CountryLookupDto TransportCountry { get; set; }
    }
}
