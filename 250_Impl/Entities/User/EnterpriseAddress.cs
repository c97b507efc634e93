using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    public class EnterpriseAddress : IEnterpriseAddress
    {
        #region Implementation of IEnterpriseAddress

        /// <summary>
        /// Gets or sets whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is marked as active; otherwise, <c>false</c>.</value>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the street 1.
        /// </summary>
        /// <value>The street 1.</value>
        public string Street1 { get; set; }

        /// <summary>
        /// Gets or sets the street 2.
        /// </summary>
        /// <value>The street 2.</value>
        public string Street2 { get; set; }

        /// <summary>
        /// Gets or sets the street 3.
        /// </summary>
        /// <value>The street 3.</value>
        public string Street3 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>The post code.</value>
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>The country.</value>
        public ICountryLookup Country { get; set; }

        /// <summary>
        /// Gets or sets the telephone.
        /// </summary>
        /// <value>The telephone.</value>
        public string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>The notes.</value>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets when the instance was created.
        /// </summary>
        /// <value>When the instance was created.</value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets who the instance was created by (for auditing purposes).
        /// </summary>
        /// <value>Who the instance was created by (for auditing purposes).</value>
        public Guid? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets when the instance was modified on.
        /// </summary>
        /// <value>When the instance was modified on.</value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets who the instance was modified by (for auditing purposes).
        /// </summary>
        /// <value>Who the instance was modified by (for auditing purposes).</value>
        public Guid? ModifiedBy { get; set; }

        #endregion

        #region ISequoiaEntity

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
