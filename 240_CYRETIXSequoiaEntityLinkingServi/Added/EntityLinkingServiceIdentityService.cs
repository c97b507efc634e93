using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Written for the build: the client identity of the entity linking service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class EntityLinkingServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public EntityLinkingServiceIdentityService()
        {
            ClientName = String.Format("EntityLinkingService-{0}", Environment.UserName);
        }
    }
}
