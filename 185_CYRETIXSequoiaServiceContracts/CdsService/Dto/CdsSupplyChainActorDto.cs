/*
 * Pairs a role with an identifier for one entry in a declaration item's SupplyChainActors list.
 * Its shape matches CdsFiscalReferenceDto field for field, but the two remain separate types.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsSupplyChainActorDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsSupplyChainActorId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string Role { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string Identifier { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public int Order { get; set; }
    }
}
