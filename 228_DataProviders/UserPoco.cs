/*
 * A plain user class without PetaPoco attributes that pairs a user's ID and names with a site ID
 * and site name.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco
{
    public class UserPoco
    {
        public Guid UserId { get; set; } 
        public string UserName { get; set; }
        public string FullName { get; set; }
        public Guid SiteId { get; set; }
        public string SiteName { get; set; }
    }
}
