using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.AgentInventoryService
{
    /// <summary>
    /// Written for the build: the client identity of the agent inventory service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class AgentInventoryServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public AgentInventoryServiceIdentityService()
        {
            ClientName = String.Format("AgentInventoryService-{0}", Environment.UserName);
        }
    }
}
