/*
 * Describes a site's consignment security declaration setup for both WCF and protobuf-net
 * serialization, nesting an EntityIdentifierDto for the site instead of a bare Guid.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ConsignmentSecurityDeclarationConfigurationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ConsignmentSecurityDeclarationConfigurationDtoId { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto Site { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public byte[] HeaderContent { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public string CsdRegulatedEntityCategoryCode { get; set; }
        /// <summary>
        /// Tag 45 sits between 40 and 50, so this description field sits beside its code without
        /// renumbering the neighbouring members.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public string CsdRegulatedEntityCategoryDescription { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string Country { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string Identity { get; set; }
        /// <summary>
        /// Nullable, so a declaration can carry no expiry; protobuf-net leaves a null value out of
        /// its output.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public DateTime? ExpiryDate { get; set; }
    }
}
