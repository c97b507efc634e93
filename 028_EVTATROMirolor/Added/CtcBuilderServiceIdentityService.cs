using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.CtcBuilderService
{
    /// <summary>
    /// Written for the build: the client identity of the CTC builder service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class CtcBuilderServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public CtcBuilderServiceIdentityService()
        {
            ClientName = String.Format("CtcBuilderService-{0}", Environment.UserName);
        }
    }
}
