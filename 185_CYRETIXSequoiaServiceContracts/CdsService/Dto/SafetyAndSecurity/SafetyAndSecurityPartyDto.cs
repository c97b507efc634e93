/*
 * Describes a party on a declaration or item, with identifiers and a postal address held as plain
 * strings.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityPartyDto
    {
        /// <summary>
        /// Nullable, so a party need not be linked to an account; a null value is omitted on the
        /// protobuf wire.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid? AssociatedAccountId { get; set; }

        /// <summary>
        /// Non-nullable, so an unset id is Guid.Empty rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationPartyId { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string IdentificationNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string Street { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string City { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string PostCode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string Country { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string ShortCode { get; set; }
    }
}
