/*
 * Defines the identity of a user and a site as names and Guid identifiers, all settable.
 */
using System;

namespace CYRETIX.Sequoia.EP.Common.Interface.UserContext
{
    public interface IUserContext
    {
        string UserName { get; set; }
        string SiteName { get; set; }
        Guid UserId { get; set; }
        Guid SiteId { get; set; }
    }
}
