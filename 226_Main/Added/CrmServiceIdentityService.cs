using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.CrmService
{
    /// <summary>
    /// Written for the build: the client identity of the CRM service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class CrmServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public CrmServiceIdentityService()
        {
            ClientName = String.Format("CrmService-{0}", Environment.UserName);
        }
    }
}
