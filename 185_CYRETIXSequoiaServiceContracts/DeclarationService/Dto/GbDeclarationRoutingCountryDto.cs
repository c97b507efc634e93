/*
 * Links a GB declaration to one routing country, sent as a lookup object rather than a raw code,
 * for WCF and protobuf-net serialization.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System.Runtime.Serialization;
using System;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationRoutingCountryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid RoutingCountryId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CountryLookupDto CountryCode { get; set; }
    }
}
