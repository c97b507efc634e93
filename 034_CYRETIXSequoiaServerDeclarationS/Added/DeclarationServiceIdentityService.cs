using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DeclarationService
{
    /// <summary>
    /// Written for the build: the client identity of the declaration service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class DeclarationServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public DeclarationServiceIdentityService()
        {
            ClientName = String.Format("DeclarationService-{0}", Environment.UserName);
        }
    }
}
