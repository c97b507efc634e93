/*
 * Describes a trade party by identity number, name and postal address, with an optional account
 * link by Guid, a short code and nested contact details. Every member is a reference or a nullable
 * value, so any subset may arrive filled.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcPartyDto
    {
        /// <summary>
        /// Tag 10 sits below the 100-step series used by the other members. Tags need only be
        /// unique, not ordered.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid? AssociatedAccountId { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string TradersIdentityNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Street { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string PostCode { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string City { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string Country { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public CtcContactPersonDto ContactDetails { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string ShortCode { get; set; }
    }
}
