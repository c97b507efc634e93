/*
 * Declares a site that embeds its address as a nested IEnterpriseAddressData object, with names,
 * codes, contact numbers, flags and audit fields.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IEnterpriseSiteData
    {
        Guid EnterpriseSiteId { get; set; }
        /// <summary>
        /// The address is a nested object rather than a Guid link, so consumers reach address
        /// fields through it.
        /// </summary>
        IEnterpriseAddressData Address { get; set; }
        string SiteName { get; set; }
        bool IsActive { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
        string Description { get; set; }
        string ReferenceCode { get; set; }
        string BranchSuffix { get; set; }
        bool UseSiteAddressInDeclarations { get; set; }
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// Audit users are strings here, while the nested address records them as Guids.
        /// </summary>
        string CreatedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        string ModifiedBy { get; set; }
    }
}
