/*
 * Maps one row of [System].[Site] to a site's name, codes, contact numbers, flags and audit
 * fields. A site points to its address through AddressId, a non-nullable Guid matching
 * EnterpriseAddressPoco.AddressId. SiteID is supplied by the caller because autoIncrement is off.
 */
using System;
using CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[Site]")]
    [PrimaryKey("SiteID", autoIncrement = false)]
    public class EnterpriseSitePoco
    {
        [Column("SiteID")]
        public Guid SiteId { get; set; }
        [Column("AddressID")]
        public Guid AddressId { get; set; }
        [Column("SiteName")]
        public string SiteName { get; set; }
        [Column("IsActive")]
        public bool IsActive { get; set; }
        [Column("Phone")]
        public string Phone { get; set; }
        [Column("Fax")]
        public string Fax { get; set; }
        [Column("Description")]
        public string Description { get; set; }
        [Column("ReferenceCode")]
        public string ReferenceCode { get; set; }
        [Column("BranchSuffix")]
        public string BranchSuffix { get; set; }
        [Column("UseSiteAddressInDeclarations")]
        public bool UseSiteAddressInDeclarations { get; set; }
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// The audit user fields are strings, and ModifiedOn is non-nullable, unlike the matching
        /// fields in EnterpriseAddressPoco.
        /// </summary>
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }
        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }
    }
}
