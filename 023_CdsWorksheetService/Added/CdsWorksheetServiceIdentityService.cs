using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    /// <summary>
    /// Written for the build: the client identity of the CDS worksheet service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class CdsWorksheetServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public CdsWorksheetServiceIdentityService()
        {
            ClientName = String.Format("CdsWorksheetService-{0}", Environment.UserName);
        }
    }
}
