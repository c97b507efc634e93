using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    /// <summary>
    /// Written for the build: the client identity of the ICS declaration service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class IcsDeclarationServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public IcsDeclarationServiceIdentityService()
        {
            ClientName = String.Format("IcsDeclarationService-{0}", Environment.UserName);
        }
    }
}
