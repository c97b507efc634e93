using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    public class Badge : IBadge
    {
        #region IBadge Members

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>The role.</value>
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the type of the badge.
        /// </summary>
        /// <value>The type of the badge.</value>
        public BadgeType BadgeType { get; set; }

        /// <summary>
        /// Gets or sets the badge gateway.
        /// </summary>
        /// <value>The badge gateway.</value>
        public string BadgeGateway { get; set; }

        #endregion

        #region ISequoiaEntity Members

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
