namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal static class ViewNames
    {
        /// <summary>
        /// Editor view for a job.
        /// </summary>
        internal const string JobEditorView = "view://jobEditorView/";

        /// <summary>
        /// As part of the create job wizard, a view to check with the user if a declaration they're linking to is
        /// correct.
        /// </summary>
        internal const string JobDeclarationLinkValidationView = "view://jobDeclarationLinkValidationView/";
        internal const string JobCcsUkLinkValidationView = "view://jobCcsUkLinkValidationView/";

        /// <summary>
        /// Wizard for creating a new job.
        /// </summary>
        internal const string JobCreationView = "view://jobCreationView/";

        /// <summary>
        /// Job creation search screen from 'AgentInventory'.
        /// </summary>
        internal const string JobCreationViewAgentInventory = "view://jobCreationAgentInventoryView/";

        /// <summary>
        /// Editor view for a shipment.
        /// </summary>
        internal const string ShipmentEditorView = "view://shipmentEditorView/";
        /// <summary>
        /// Shipment view for the air export module.
        /// </summary>
        internal const string ShipmentAirExportView = "view://shipmentView/AirExport";
        /// <summary>
        /// Shipment view for the ocean import module.
        /// </summary>
        internal const string ShipmentOceanImportView = "view://shipmentView/OceanImport";
        /// <summary>
        /// Shipment view for the ocean export module.
        /// </summary>
        internal const string ShipmentOceanExportView = "view://shipmentView/OceanExport";

        /// <summary>
        /// Wizard for creating a new consolidation.
        /// </summary>
        internal const string ConsolidationCreationView = "view://consolidationCreationView/";
        /// <summary>
        /// Editor view for a consolidation.
        /// </summary>
        internal const string ConsolidationEditorView = "view://consolidationEditorView/";
        /// <summary>
        /// Consolidation view for the air export module.
        /// </summary>
        internal const string ConsolidationEditorAirExportView = "view://consolidationEditorView/airExport";
        /// <summary>
        /// Consolidation view for the ocean export module.
        /// </summary>
        internal const string ConsolidationEditorOceanExportView = "view://consolidationEditorView/oceanExport";
        /// <summary>
        /// Task view for the export customs summary.
        /// </summary>
        internal const string ExportCustomsActionTaskName = "ExportCustomsSummaryTask";

        /// <summary>
        /// External Reference Type.
        /// </summary>
        internal const string ExternalJobReferenceTypeView = "view://externalJobReferenceTypeView";
    }
}
