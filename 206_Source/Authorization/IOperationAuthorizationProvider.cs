/*
 * Contract for an authorizer that covers the listed operation names and decides from
 * AuthorizationInfo.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    public interface IOperationAuthorizationProvider
    {
        List<string> OperationNames { get; }
        bool Authorize(AuthorizationInfo authorizationInfo);
    }
}
