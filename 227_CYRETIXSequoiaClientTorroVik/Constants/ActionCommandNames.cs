/*
 * Display strings for action command categories and captions in this module, held as constants
 * whose values are copied into each caller.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class ActionCommandNames
    {
        internal const string QueryCcsukCentralDatabaseCategory = "Query CCS-UK Central Database";
        internal const string NewTextMessage = "New Text Message";
        internal const string TorroVikInventoryCategory = "CCS-UK Inventory";
        internal const string NewAgentPrearrival = "New Pre-Arrival";
        internal const string AgentInventoryQueryBuilderName = "Find CCS-UK Inventory";
    }
}
