using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    /// <summary>
    /// Implements <see cref="IOrganisation"/>.
    /// </summary>
    public class Organisation : IOrganisation
    {
        #region Implementation of IOrganisation

        /// <summary>
        /// Gets or sets the organisation name.
        /// </summary>
        /// <value>The organisation name.</value>
        public string OrganisationName { get; set; }

        /// <summary>
        /// Gets or sets the EORI number.
        /// </summary>
        /// <value>The EORI number.</value>
        public string Eori { get; set; }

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
