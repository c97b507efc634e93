/*
 * Contract for an authorizer named by ServiceTypeName that decides from AuthorizationInfo and
 * carries a settable list of operation-level providers.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    public interface IAuthorizationProvider
    {
        string ServiceTypeName { get; }
        bool Authorize(AuthorizationInfo authorizationInfo);
        List<IOperationAuthorizationProvider> OperationAuthorizationProviders { get; set; }
    }
}
