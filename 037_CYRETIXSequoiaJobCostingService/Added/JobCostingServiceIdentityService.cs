using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.JobCostingService
{
    /// <summary>
    /// Written for the build: the client identity of the job costing service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class JobCostingServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public JobCostingServiceIdentityService()
        {
            ClientName = String.Format("JobCostingService-{0}", Environment.UserName);
        }
    }
}
