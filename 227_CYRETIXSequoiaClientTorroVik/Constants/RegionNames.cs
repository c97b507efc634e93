/*
 * Adds local keys to the inherited region names: a region URI, a setting name and a process URI.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class RegionNames : Interface.Constants.RegionNames
    {
        internal const string QueryCcsukResultRegionName = @"region://queryResults";
        internal const string QueryMruListSettingName = "QueryMruList";
        internal const string SendCukFsaWorkflowUri = @"process://cukfsr.fsr.ccsuk";
    }
}
