namespace CYRETIX.Sequoia.Client.Export.Constants
{
    /// <summary>
    /// The grid builder names class.
    /// </summary>
    internal class GridBuilderNames
    {
        #region Constructors and Destructors

        #endregion

        // Internal Static Names

        #region Static Fields

        /// <summary>
        /// The shipment list grid builder name.
        /// </summary>
        internal static string ShipmentListGridBuilderName = "grid://shipmentList";

        /// <summary>
        /// The shipment editor job list grid builder name.
        /// </summary>
        internal static string ShipmentEditorJobListGridBuilderName = "grid://shipmentEditor//jobList";

        /// <summary>
        /// The consolidation list grid builder name.
        /// </summary>
        internal static string ConsolidationListGridBuilderName = "grid://consolidationList";

        /// <summary>
        /// The link to existing shipment list name.
        /// </summary>
        internal static string LinkToExistingShipmentListName = "grid://linkToExistingShipmentList";

        /// <summary>
        /// Holds the name of the export air list grid.
        /// </summary>
        internal static string ConsolidationEditorAirExportListGridBuilderName =
            "grid://consolidationEditor/airExport";

        /// <summary>
        /// Holds the name of the ocean transport mode list grid.
        /// </summary>
        internal static string ConsolidationEditorOceanExportListGridBuilderName =
            "grid://consolidationEditor/oceanExport";

        /// <summary>
        /// holds the name of the grid displaying Road shipments that can be linked to consolidation
        /// </summary>
        internal static string ConsolidationAddShipmentRoadExportGridBuilderName =
            "grid://addShipmentRoadExportToConsolidationList";

        /// <summary>
        /// The consolidation add shipment grid builder name.
        /// </summary>
        internal static string ConsolidationAddShipmentGridBuilderName = "grid://addShipmentToConsolidationList";

        /// <summary>
        /// The Consolidation Add Shipment From Job Grid Builder Name.
        /// </summary>
        internal static string ConsolidationAddShipmentFromJobGridBuilderName = "grid://addAirExportShipmentToConsolidationFromJob";

        /// <summary>
        /// The shipment add jobs grid builder name.
        /// </summary>
        internal static string ShipmentAddJobsGridBuilderName = "grid://addJobToShipmentList";

        /// <summary>
        /// The Air consolidation job list grid builder name.
        /// </summary>
        internal static string AirConsolidationJobListGridBuilderName = "grid://airConsolidationJobList";

        /// <summary>
        /// The Ocean consolidation job list grid builder name.
        /// </summary>
        internal static string OceanConsolidationJobListGridBuilderName = "grid://oceanConsolidationJobList";
        
        /// <summary>
        /// The Road consolidation job list grid builder name.
        /// </summary>
        internal static string RoadConsolidationJobListGridBuilderName = "grid://roadConsolidationJobList";

        /// <summary>
        /// Holds the name of the road export list grid.
        /// </summary>
        internal static string ConsolidationEditorRoadExportListGridBuilderName =
            "grid://consolidationEditor/roadExport";

        /// <summary>
        /// Holds the name of the Departmant list name
        /// </summary>
        internal static string DepListGridBuilderName = "grid://depList";

        /// <summary>
        /// Holds the name of the shipment container list grid.
        /// </summary>
        internal static string ShipmentContainerGridBuilderName = "grid://shipmentContainerList";
        
        /// <summary>
        /// The unassigned jobs grid builder name.
        /// </summary>
        internal static string UnassignedJobsGridBuilderName = "grid://unassignedJobs";
        #endregion
    }
}
