/*
 * Carries the operation name and caller credential that authorization providers decide on.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    public class AuthorizationInfo
    {
        public string OperationName { get; set; }

        public ICredential Credential { get; set; }
    }
}
