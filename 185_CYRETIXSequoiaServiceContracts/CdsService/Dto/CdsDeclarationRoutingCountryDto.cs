/*
 * Holds a Guid id, a country string and an integer Order for WCF and protobuf-net serialisation;
 * nothing here sorts by or checks Order, so any sequence depends on the code reading it.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationRoutingCountryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationRoutingCountryId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Country { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int Order { get; set; }
    }
}
