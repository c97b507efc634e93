using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Interop.Http
{
    /// <summary>
    /// Defines a facility to name the HTTP interop service
    /// </summary>
    public class HttpServiceClientIdentifier : IClientIdentityService
    {
        /// <summary>
        /// Gets the unique client name related to the HTTP interop service
        /// </summary>
        public string ClientName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpServiceClientIdentifier"/> class.
        /// </summary>
        public HttpServiceClientIdentifier(IHttpServerHostingContext hostingContext)
        {
            ClientName = hostingContext.UniqueServiceName;
        }
    }
}
