using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.User
{
    public class QuanebexUserInformation : IQuanebexUserInformation
    {
        #region Implementation Of IQuanebexUserInformation

        /// <summary>
        /// Gets or sets the user information.
        /// </summary>
        /// <value>The user information.</value>
        public IUserInformation UserInformation { get; set; }

        /// <summary>
        /// Gets or sets the user role.
        /// </summary>
        /// <value>The user role.</value>
        public string UserRole { get; set; }

        /// <summary>
        /// Gets or sets the name of the print client.
        /// </summary>
        /// <value>The name of the print client.</value>
        public string PrintClientName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the release note should automatically be printed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if release note should be automatically printed; otherwise, <c>false</c>.
        /// </value>
        public bool ShouldAutoPrintReleaseNote { get; set; }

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
