namespace CYRETIX.Sequoia.Client.Export.Constants
{
    /// <summary>
    /// Class holding the task type names for shipment tasks and consolidation tasks.
    /// </summary>
    public static class ConsignmentTaskTypeConstants
    {
        /// <summary>
        /// The shipment task type URI.
        /// </summary>
        public static string shipmentTaskTypeUri = "shipmentTask://exports.icsCustomsAction";

        /// <summary>
        /// The consolidation task type URI.
        /// </summary>
        public static string consolidationTaskTypeUri = "consolidationTask://exports.icsCustomsAction";
    }
}
