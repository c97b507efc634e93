using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.WorksheetService
{
    /// <summary>
    /// Written for the build: the client identity of the worksheet service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class WorksheetServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public WorksheetServiceIdentityService()
        {
            ClientName = String.Format("WorksheetService-{0}", Environment.UserName);
        }
    }
}
