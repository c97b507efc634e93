/*
 * Holds the identity and postal address of one party named on a CDS declaration item, serializable
 * through DataContract and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationPartyDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsDeclarationPartyId { get; set; }

        /// <summary>
        /// AssociatedAccountId is nullable, so a party can be carried with no account link; a null
        /// value is left off the protobuf output.
        /// </summary>
        [DataMember]
        [ProtoMember( 15 )]
        public Guid? AssociatedAccountId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string IdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public string Street { get; set; }

        [DataMember]
        [ProtoMember( 50 )]
        public string City { get; set; }

        [DataMember]
        [ProtoMember( 60 )]
        public string PostCode { get; set; }

        [DataMember]
        [ProtoMember( 70 )]
        public string Country { get; set; }
    }
}
