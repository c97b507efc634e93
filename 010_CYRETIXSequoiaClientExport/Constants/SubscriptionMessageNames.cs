namespace CYRETIX.Sequoia.Client.Export.Constants
{
    /// <summary>
    /// The subscription message names class.
    /// </summary>
    internal static class SubscriptionMessageNames
    {
        #region Static Fields

        /// <summary>
        /// The shipment links message name.
        /// </summary>
        internal static string ShipmentLinksModifiedMessageName = "shipmentLinksModified";

        /// <summary>
        /// The fwb status updated message name.
        /// </summary>
        internal static string FwbStatusUpdatedMessageName = "fwbStatusUpdated";

        /// <summary>
        /// The consolidation message name.
        /// </summary>
        internal static string ConsolidationUpdatedMessageName = "consolidationStatusUpdate";

        /// <summary>
        /// The shipment message name.
        /// </summary>
        internal static string ShipmentUpdatedMessageName = "shipmentStatusUpdate";

        /// <summary>
        /// The job status message name.
        /// </summary>
        internal static string JobUpdatedMessageName = "jobUpdated";

        /// <summary>
        /// The job links message name.
        /// </summary>
        internal static string JobLinksUpdatedMessageName = "jobLinksUpdate";

        /// <summary>
        /// The name of the message sending the update on a shipment being modified.
        /// </summary>
        internal static string ShipmentModifiedMessageName = "shipmentModified";

        /// <summary>
        /// The name of the message sending the update on a consolidation's links being modified.
        /// </summary>
        internal static string ConsolidationLinksModifiedMessageName = "consolidationLinksModified";

        /// <summary>
        /// The name of the message sending the update on a consolidation being modified.
        /// </summary>
        internal static string ConsolidationModifiedMessageName = "consolidationModified";

        /// <summary>
        /// The name of the message sending the update on a consoliatated being saved.
        /// </summary>
        internal static string ConsolidationSavedMessageName = "consolidationSaved";

        /// <summary>
        /// The name of the message sending the update on a consignment's links being modified.
        /// </summary>
        internal static string ConsignmentLinksUpdate = "consignmentLinksUpdate";
        
        #endregion
    }
}
