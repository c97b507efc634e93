using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.NctsService
{
    /// <summary>
    /// Written for the build: the client identity of the NCTS service, the client name under which it invokes the orchestration
    /// engine's server processes (as the event processing engine's identity service does for the engine).
    /// </summary>
    public class NctsServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public NctsServiceIdentityService()
        {
            ClientName = String.Format("NctsService-{0}", Environment.UserName);
        }
    }
}
