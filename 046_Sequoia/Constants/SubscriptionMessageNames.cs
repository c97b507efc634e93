/*
 * Names of messages sent when shipments, consolidations and jobs change. A sender and a receiver
 * must use the same string to reach each other. The fields are mutable statics, not constants.
 */
namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class SubscriptionMessageNames
    {
        internal static string ShipmentLinksModifiedMessageName = "shipmentLinksModified";
        internal static string FwbStatusUpdatedMessageName = "fwbStatusUpdated";
        /// <summary>
        /// Values need not match member names: this one is consolidationStatusUpdate.
        /// </summary>
        internal static string ConsolidationUpdatedMessageName = "consolidationStatusUpdate";
        internal static string ShipmentUpdatedMessageName = "shipmentStatusUpdate";
        internal static string JobUpdatedMessageName = "jobUpdated";
        internal static string JobLinksUpdatedMessageName = "jobLinksUpdate";
        internal static string ShipmentModifiedMessageName = "shipmentModified";
        internal static string ConsolidationLinksModifiedMessageName = "consolidationLinksModified";
        internal static string ConsolidationModifiedMessageName = "consolidationModified";
        internal static string ConsolidationSavedMessageName = "consolidationSaved";

        internal static string ConsolidationFinalisationStateUpdatedNamen = "consolidationFinalisationStateUpdated";

        /// <summary>
        /// Its value, shipmentUpdated, differs from the shipmentStatusUpdate value of
        /// ShipmentUpdatedMessageName, so the two names are not interchangeable.
        /// </summary>
        internal static string ShipmentUpdatedEventName = "shipmentUpdated";

        internal static string ShipmentFinalisationStateUpdatedName = "shipmentFinalisationStateUpdated";
    }
}
