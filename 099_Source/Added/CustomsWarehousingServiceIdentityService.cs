using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    /// <summary>
    /// Written for the build: the client identity of the customs warehousing service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class CustomsWarehousingServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public CustomsWarehousingServiceIdentityService()
        {
            ClientName = String.Format("CustomsWarehousingService-{0}", Environment.UserName);
        }
    }
}
