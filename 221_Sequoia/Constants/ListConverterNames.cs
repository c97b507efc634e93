/*
 * Keys of the list converter services that supply community transit statuses and the shipment and
 * consolidation category lists.
 */
namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal static class ListConverterNames
    {
        internal const string CommunityTransitStatuses = "listConverterService://communityTransitStatuses";
        internal const string ShipmentCategories = "listConverterService://shipmentCategories";
        internal const string ConsolidationCategories = "listConverterService://consolidationCategories";
    }
}
