using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.QuanebexService
{
    /// <summary>
    /// Written for the build: the client identity of the Quanebex service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class QuanebexServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public QuanebexServiceIdentityService()
        {
            ClientName = String.Format("QuanebexService-{0}", Environment.UserName);
        }
    }
}
