using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.ConfigurationService
{
    /// <summary>
    /// Written for the build: the client identity of the configuration service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class ConfigurationServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public ConfigurationServiceIdentityService()
        {
            ClientName = String.Format("ConfigurationService-{0}", Environment.UserName);
        }
    }
}
