/*
 * Names the client by prefixing the user name with "API-"; for example, "ops" becomes "API-ops".
 */
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Api.Services
{
    public class ApiClientIdentityService : IClientIdentityService
    {
        public string ClientName { get; private set; }
        public ApiClientIdentityService(string userName)
        {
            ClientName = string.Format("API-{0}", userName);
        }
    }
}
