/*
 * Adds two region keys, for the basic list and the basic summary, to the shared region names that
 * this class inherits.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Erts
{
    // ReSharper disable InconsistentNaming
    internal class RegionNames : CYRETIX.Sequoia.Client.Interface.Constants.RegionNames
    {
        internal const string BasicErtsList = "region://BasicErtsList";
        internal const string BasicErtsSummary = "region://BasicErtsSummary";
    }
    // ReSharper restore InconsistentNaming
}
