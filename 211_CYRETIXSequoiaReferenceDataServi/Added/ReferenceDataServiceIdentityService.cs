using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.ReferenceDataService
{
    /// <summary>
    /// Written for the build: the client identity of the reference data service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class ReferenceDataServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public ReferenceDataServiceIdentityService()
        {
            ClientName = String.Format("ReferenceDataService-{0}", Environment.UserName);
        }
    }
}
