using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DeclarationBuilderService
{
    /// <summary>
    /// Written for the build: the client identity of the declaration builder service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class DeclarationBuilderServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public DeclarationBuilderServiceIdentityService()
        {
            ClientName = String.Format("DeclarationBuilderService-{0}", Environment.UserName);
        }
    }
}
