using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.UserService
{
    /// <summary>
    /// Written for the build: the client identity of the user service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class UserServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public UserServiceIdentityService()
        {
            ClientName = String.Format("UserService-{0}", Environment.UserName);
        }
    }
}
