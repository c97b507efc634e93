/*
 * Event names used as subscription keys. The string value is what must match, not the member name:
 * FreightStatusUpdatedMessageName holds "cimFsnReceived".
 */
namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    /// <summary>
    ///     Contains event subscription names.
    /// </summary>
    internal static class SubscriptionEventNames
    {
        internal const string InventoryQueryResponseReceived = "inventoryQueryResponseReceived";
        internal const string SendCukFsrFailed = "sendCukFsrFailed";
        internal const string AgentInventoryUpdateMessageName = "agentInventoryUpdate";
        internal const string AgentInventoryDeletedMessageName = "agentInventoryDeleted";
        internal const string FreightStatusUpdatedMessageName = "cimFsnReceived";
    }
}
