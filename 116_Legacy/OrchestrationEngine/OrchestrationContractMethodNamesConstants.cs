/*
 * Holds the string names of the proxy methods and the assembly-qualified name of
 * OrchestrationServiceProxy.
 */
namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    public static class OrchestrationContractMethodNamesConstants
    {
        public static readonly string StartProcessWithBusinessObjectMethodName = "StartProcessWithBusinessObject";
        public static readonly string StartProcessWithWcfObjectMethodName = "StartProcessWithWcfObject";
        /// <summary>
        /// Written as "full type name, assembly name", the form accepted by Type.GetType.
        /// </summary>
        public static readonly string OrchestrationEngineProxyAssemblyQualifiedName = "CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine.OrchestrationServiceProxy, CYRETIX.Sequoia.Legacy.Contracts";
   }
}
