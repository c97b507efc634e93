/*
 * Holds the string names this module uses for subscription messages and for grid builders.
 * SubscriptionMessageNames covers the messages about job links, shipment changes, status updates,
 * opening a job by external reference and interop responses. GridBuilderNames covers the job list
 * grids, one per import or export job type, along with the lookup, editor and unassigned-item
 * grids. Most of these members are static fields rather than const, so callers read them at run
 * time instead of copying them at compile time.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.Constants
{
    /// <summary>
    /// These constants should only be used for creating builders and adding to temp list for publishing on server side.
    /// </summary>
    internal static class SubscriptionMessageNames
    {
        /// <summary>
        /// Being static and not readonly, each of these names can be reassigned anywhere in the
        /// assembly. Every reader sees the current value, not a fixed literal.
        /// </summary>
        internal static string JobLinksMessageName = "jobLinksUpdate";
        internal static string FwbStatusUpdatedMessageName = "fwbStatusUpdated";
        internal static string ShipmentModifiedMessageName = "shipmentModified";
        internal static string JobUpdatedMessageName = "jobUpdated";
        internal static string ShipmentLinksModifiedMessageName = "shipmentLinksModified";
        internal static string DepHeaderUpdatedMessageName = "depStatusUpdate";
        internal static string ShipmentStatusUpdatedMessageName = "shipmentStatusUpdate";
        internal static string OpenJobByExternalReferenceMessageName = "openJobByExternalReference";
        internal static string InteropResponseEventMessageName = "interopResponseEvent";
        internal static string ShipmentFinalisationStateUpdated = "shipmentFinalisationStateUpdated";
    }

    /// <summary>
    /// These constants should only be used for calls made to Repository.
    /// </summary>
    internal class GridBuilderNames
    {
        /// <summary>
        /// Every member of the class is static or const, so an instance built here holds no state
        /// of its own.
        /// </summary>
        public GridBuilderNames()
        {
        }

        /// <summary>
        /// One job list grid for each of the six job types: air, ocean and road, each in import and
        /// export.
        /// </summary>
        internal static string AirImportJobListGridBuilderName = "grid://airImportjobList";
        internal static string AirExportJobListGridBuilderName = "grid://airExportJobList";
        internal static string OceanImportJobListGridBuilderName = "grid://oceanImportJobList";
        internal static string OceanExportJobListGridBuilderName = "grid://oceanExportjobList";
        internal static string RoadImportJobListGridBuilderName = "grid://roadImportJobList";
        internal static string RoadExportJobListGridBuilderName = "grid://roadExportjobList";

        /// <summary>
        /// Const members like these are copied into callers at compile time, while the static
        /// fields around them are read when used.
        /// </summary>
        internal const string ExternalReferencesGridBuilderName = "grid://externalReferences";
        internal const string ExternalJobReferenceTypeGridBuilderName = "grid://externalJobReferenceType";
        internal const string ChargeableDimensionsGridBuilderName = "grid://chargeableDimensions";
        internal const string FindJobGridBuilderName = "grid://findJob";
        internal const string JobReportGridBuilderName = "grid://jobReport";
        internal static string DeclarationsListGridBuilderName = "grid://declarationsList";
        internal static string AgentInventoryLookupGridBuilderName = "grid://linkToAgentInventory";
        internal static string JobTypeLookupGridBuilder = "grid://JobTypeLookupGrid";
        internal static string ShipmentListGridBuilderName = "grid://shipmentList";
        internal static string ShipmentEditorJobListGridBuilderName = "grid://shipmentEditor//jobList";
        internal static string LinkToExistingJobListName = "grid://linkToExistingJobList";
        internal static string ConsolidationListGridBuilderName = "grid://consolidationList";
        internal static string LinkToExistingShipmentListName = "grid://linkToExistingShipmentList";
        /// <summary>
        /// Consolidation editor grids exist only for the air export and ocean export cases.
        /// </summary>
        internal static string ConsolidationEditorAirExportListGridBuilderName = "grid://consolidationEditor/airExport";
        internal static string ConsolidationEditorOceanExportListGridBuilderName = "grid://consolidationEditor/oceanExport";
        internal static string ConsolidationAddShipmentGridBuilderName = "grid://addShipmentToConsolidationList";
        internal static string CdsDeclarationsListGridBuilderName = "grid://cdsDeclarationsList";
        internal static string CdsExportDeclarationsListGridBuilderName = "grid://cdsExportDeclarationsList";
        internal static string UnassignedAgentInventoryGridBuilderName = "grid://unassignedAgentInventory";
        internal static string UnassignedJobsGridBuilderName = "grid://unassignedJobs";
        internal static string UnassignedSafetyAndSecurityDeclarationsListGridBuilderName = "grid://unassignedSafetyAndSecurityDeclarationsList";
    }
}
