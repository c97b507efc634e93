using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.JobService
{
    /// <summary>
    /// Written for the build: the client identity of the job service, the subscriber id under which the
    /// publication service knows it (024's XSockets subscription service).
    /// </summary>
    public class JobServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public JobServiceIdentityService()
        {
            ClientName = String.Format("JobService-{0}", Environment.UserName);
        }
    }
}
