/*
 * Linked-entity type strings, held as internal members of a public class; AgentInventory holds
 * Inventory, not its own member name.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    public class LinkedEntityTypes
    {        
        internal const string Declaration = "Declaration";
        internal const string Job = "Job";
        internal const string Shipment = "Shipment";
        internal const string Consolidation = "Consolidation";
        internal const string AgentInventory = "Inventory";

	}
}
