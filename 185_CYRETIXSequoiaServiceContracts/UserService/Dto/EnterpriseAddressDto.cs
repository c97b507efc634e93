/*
 * Wire contract for an enterprise address with audit fields, readable by the data contract
 * serializer and protobuf-net; EnterpriseAddressDtoMapper converts it to and from
 * IEnterpriseAddress, and EnterpriseSiteDto nests it as a site's address.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class EnterpriseAddressDto
    {
        /// <summary>
        /// The protobuf tags step by ten; a tag is what identifies the field on the wire, so
        /// renumbering one breaks stored data or peers that use the old numbers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid EnterpriseAddressId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public bool IsActive { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Street1 { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Street2 { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Street3 { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string City { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string State { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string PostCode { get; set; }

        /// <summary>
        /// A nested lookup contract mapped through its own mapper; null is allowed and leaves the
        /// domain country unset.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public CountryLookupDto Country { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string Telephone { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string Fax { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string Notes { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Nullable, unlike CreatedOn, so a missing creator is carried as null rather than
        /// Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public Guid? CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public Guid? ModifiedBy { get; set; }
    }
}
