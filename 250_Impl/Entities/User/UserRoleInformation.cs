using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    /// <summary>
    /// Implements <see cref="IUserRoleInformation"/>.
    /// </summary>
    [Serializable]
    public class UserRoleInformation : IUserRoleInformation
    {
        #region IUserRoleInformation Members

        /// <summary>
        /// Gets or sets the role type key.
        /// </summary>
        /// <value>The role type key.</value>
        public string RoleTypeKey { get; set; }

        /// <summary>
        /// Gets or sets the name of the role.
        /// </summary>
        /// <value>The name of the role.</value>
        public string RoleName { get; set; }

        /// <summary>
        /// Gets or sets the name of the print client.
        /// </summary>
        /// <value>The name of the print client.</value>
        public string PrintClientName { get; set; }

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
