/*
 * Wire contract for an enterprise site, with its address nested as an EnterpriseAddressDto;
 * EnterpriseSiteDtoMapper converts it and maps the address through the address mapper.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class EnterpriseSiteDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid EnterpriseSiteId { get; set; }

        /// <summary>
        /// May be null; the mapper then skips the address in either direction.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EnterpriseAddressDto Address { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string SiteName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public bool IsActive { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Phone { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Fax { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string ReferenceCode { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string BranchSuffix { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public bool UseSiteAddressInDeclarations { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Audit users are strings here and ModifiedOn is non-nullable, unlike the Guid? and
        /// DateTime? fields of EnterpriseAddressDto, so the two contracts carry audit data
        /// differently.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string ModifiedBy { get; set; }
    }
}
