using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DepService
{
    /// <summary>
    /// Written for the build: the client identity of the DEP service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class DepServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public DepServiceIdentityService()
        {
            ClientName = String.Format("DepService-{0}", Environment.UserName);
        }
    }
}
