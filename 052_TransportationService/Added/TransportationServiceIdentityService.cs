using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.TransportationService
{
    /// <summary>
    /// Written for the build: the client identity of the transportation service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class TransportationServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public TransportationServiceIdentityService()
        {
            ClientName = String.Format("TransportationService-{0}", Environment.UserName);
        }
    }
}
