/*
 * Static entry points that unwrap a request from an argument array, start the process through a
 * new OrchestrationEngineServiceClient on a fixed endpoint, and return an empty response without
 * waiting for the process.
 */
using System.Security.Principal;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    public static class OrchestrationServiceProxy
    {
        /// <summary>
        /// Endpoint configuration name handed to the client's base constructor.
        /// </summary>
        private const string EndPointName = "SequoiaOriginalOrchestrationEngineEndpoint";

        [AllowRpc]
        public static StartProcessWithCyretixBusinessObjectResponse StartProcessWithBusinessObject(IPrincipal pPrincipal, PersistenceManager aPersistenceManager, params object[] pArgs)
        {
            // Only pArgs[0] is read; an empty array throws IndexOutOfRangeException, and an
            // argument of the wrong type becomes null and is still forwarded.
            StartProcessWithCyretixBusinessObjectRequest request = pArgs[0] as StartProcessWithCyretixBusinessObjectRequest;
            var proxy = new OrchestrationEngineServiceClient(EndPointName);
            proxy.StartProcess(request);
            return new StartProcessWithCyretixBusinessObjectResponse();
        }

        [AllowRpc]
        public static StartProcessWithWcfObjectResponse StartProcessWithWcfObject(IPrincipal pPrincipal, PersistenceManager aPersistenceManager, params object[] pArgs)
        {
            StartProcessWithWcfObjectRequest request = pArgs[0] as StartProcessWithWcfObjectRequest;
            var proxy = new OrchestrationEngineServiceClient(EndPointName);
            proxy.StartProcess(request);
            return new StartProcessWithWcfObjectResponse();
        }
    }
}
