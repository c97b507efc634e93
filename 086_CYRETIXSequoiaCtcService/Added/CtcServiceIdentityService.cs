using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.CtcService
{
    /// <summary>
    /// Written for the build: the client identity of the CTC service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class CtcServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public CtcServiceIdentityService()
        {
            ClientName = String.Format("CtcService-{0}", Environment.UserName);
        }
    }
}
