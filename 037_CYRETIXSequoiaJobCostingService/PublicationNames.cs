// Written for the build: the names that PurchaseInvoiceSavedEventPublisher publishes its event under and that no file held.
// They are those the rest of the service publishes with (sender "JobCostingService", recipient "multicast") and the
// event name the job costing client subscribes to (027's SubscriptionMessageNames.PurchaseInvoiceSavedMessageName).
namespace CYRETIX.Sequoia.JobCostingService
{
    /// <summary>The sender name of this service's publications.</summary>
    internal static class EndpointNames
    {
        internal const string JobCosting = "JobCostingService";
    }

    /// <summary>The recipients of a publication.</summary>
    internal static class BroadcastTopic
    {
        internal const string Multicast = "multicast";
    }

    /// <summary>The event operations this service publishes.</summary>
    internal static class MessageContracts
    {
        internal const string PurchaseInvoiceSaved = "purchaseInvoiceSaved";
    }
}
