using System;

namespace CYRETIX.Sequoia.Common
{
    /// <summary>
    /// Written for the build: the client identity of a Sequoia service program, "&lt;service name&gt;-&lt;user&gt;" (each host's
    /// exe.config names its service): the subscriber id under which the publication service knows it (024's XSockets
    /// subscription service), and the client name under which it invokes the orchestration engine's server processes.
    /// </summary>
    public class ServiceIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }

        public ServiceIdentityService(string serviceName)
        {
            ClientName = String.Format("{0}-{1}", serviceName, Environment.UserName);
        }
    }
}
