/*
 * Holds one party's identity and address. Every party slot on the declaration header and its items
 * uses this type, so a change here reaches all of them.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationPartyDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid PartyId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string TraderIdentityNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Street { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string City { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string PostCode { get; set; }

        /// <summary>
        /// CountryCode holds a full CountryLookupDto rather than a code string, and it may be null.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public CountryLookupDto CountryCode { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string ShortCode { get; set; }

        /// <summary>
        /// AccountId is nullable, so a party can exist without a linked account. PartyId is a
        /// non-nullable Guid that reads as Guid.Empty when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public Guid? AccountId { get; set; }
    }
}
