/*
 * Defines two internal constant process URIs, one per print report, visible only within this
 * assembly.
 */
namespace CYRETIX.Sequoia.NctsService.Constants
{
    internal static class OrchestrationEngineServerProcess
    {
        internal const string PrintTadReport = "process://print.tad.report";
        internal const string PrintTsadReport = "process://print.tsad.report";
    }
}
