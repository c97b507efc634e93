using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>
    /// Written for the build: the client identity of the CDS declaration service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class CdsDeclarationServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public CdsDeclarationServiceIdentityService()
        {
            ClientName = String.Format("CdsDeclarationService-{0}", Environment.UserName);
        }
    }
}
