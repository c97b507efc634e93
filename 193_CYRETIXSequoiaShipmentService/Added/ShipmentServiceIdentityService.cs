using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.ShipmentService
{
    /// <summary>
    /// Written for the build: the client identity of the shipment service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class ShipmentServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public ShipmentServiceIdentityService()
        {
            ClientName = String.Format("ShipmentService-{0}", Environment.UserName);
        }
    }
}
