// Written for the build: the strings OrchestrationEngineHostInstaller reads (Properties.Resource) for the Windows service.
namespace CYRETIX.Sequoia.OrchestrationEngine.Properties
{
    internal static class Resource
    {
        internal static string ServiceName
        {
            get { return "Sequoia Orchestration Engine"; }
        }

        internal static string ServiceDescription
        {
            get { return "Runs the Sequoia orchestration workflows for the messages the gateways receive."; }
        }
    }
}
