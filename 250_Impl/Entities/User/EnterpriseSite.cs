using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    /// <summary>
    /// Implements <see cref="IEnterpriseSite"/>.
    /// </summary>
    public class EnterpriseSite : IEnterpriseSite
    {
        #region Implementation of IEnterpriseSite

        /// <summary>
        /// Gets or sets the site name.
        /// </summary>
        /// <value>The site name.</value>
        public string SiteName { get; set; }

        /// <summary>
        /// Gets or sets the Address
        /// </summary>
        /// <value>The address.</value>
        public IEnterpriseAddress Address { get; set; }

        /// <summary>
        /// Gets or sets whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is marked as active; otherwise, <c>false</c>.</value>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the reference code.
        /// </summary>
        /// <value>The reference code.</value>
        public string ReferenceCode { get; set; }

        /// <summary>
        /// Gets or sets the branch suffix.
        /// </summary>
        /// <value>The branch suffix.</value>
        public string BranchSuffix { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="EnterpriseSite"/> 
        /// should use the site address in declarations.
        /// </summary>
        /// <value><c>true</c> if use site address in declarations; otherwise, <c>false</c>.</value>
        public bool UseSiteAddressInDeclarations { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets who created this instance.
        /// </summary>
        /// <value>The created by.</value>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the modification date.
        /// </summary>
        /// <value>The modification date.</value>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets who modified this instance.
        /// </summary>
        /// <value>The modified by.</value>
        public string ModifiedBy { get; set; }

        #endregion

        #region Implementation of ISequoiaEntity

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
