using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.ConsolidationService
{
    /// <summary>
    /// Written for the build: the client identity of the consolidation service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class ConsolidationServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public ConsolidationServiceIdentityService()
        {
            ClientName = String.Format("ConsolidationService-{0}", Environment.UserName);
        }
    }
}
