using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    /// <summary>
    /// The base object for identification/validation of a Sequoia service consumer. Stores profile information
    /// </summary>
    public interface IUserInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string UserName { get; set; }

        string FullName { get; set; }

        Guid SiteId { get; set; }

        string SiteName { get; set; }

        IList<IUserRoleInformation> RoleInformation { get; set; }

        string Email { get;set; }

        string WindowsSid { get; set; }

        string ExternalId { get; set; }
    }
}
