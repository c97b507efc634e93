using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
    /// <summary>
    /// Written for the build: the client identity of the ICS declaration builder service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class IcsDeclarationBuilderServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public IcsDeclarationBuilderServiceIdentityService()
        {
            ClientName = String.Format("IcsDeclarationBuilderService-{0}", Environment.UserName);
        }
    }
}
