/*
 * Holds a site's details: an address object, contact strings, codes, an active flag, a
 * declaration-address switch and audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    /// <summary>
    /// Enterprise wide site (ie a branch/location)
    /// </summary>
    public interface IEnterpriseSite : ISequoiaEntity, IUniqueIdentifier
    {
        IEnterpriseAddress Address { get; set; }
        string SiteName { get; set; }
        bool IsActive { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
        string Description { get; set; }
        string ReferenceCode { get; set; }
        string BranchSuffix { get; set; }
        bool UseSiteAddressInDeclarations { get; set; }
        /// <summary>
        /// Here the audit users are strings and both timestamps are non-nullable, so even an
        /// unmodified site carries a modified date.
        /// </summary>
        DateTime CreatedOn { get; set; }
        string CreatedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        string ModifiedBy { get; set; }
    }
}
