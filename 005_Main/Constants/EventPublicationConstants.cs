/*
 * Names the event URIs used to publish and subscribe to client-wide events, each a string in the
 * event scheme grouped by area: customs declarations, jobs, shipments, accounts, inventory, safety
 * and security, toasts and others. Because these are const fields, their values are copied into
 * every assembly that references them at compile time. Changing a value here reaches that code
 * only after it is rebuilt.
 */
namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public static class EventPublicationConstants
    {
        /// <summary>
        /// Uses the customsUk path, while the Cds counterparts further down use the cds path, so
        /// the two sets never share a URI.
        /// </summary>
        public const string UkCustomsNewDeclarationEventName = "event://customsUk/newDeclaration";

        public const string UkCustomsOpenDeclarationEventName = "event://customsUk/openDeclaration";

        public const string TorroVikInventoryInterAirportRemovalEventName = "event://ccsuk/InterAirportRemoval";

        public const string TorroVikInventoryTranshipmentRemovalEventName = "event://ccsuk/TranshipmentRemoval";

        /// <summary>
        /// OpenJob and OpenJobById have distinct URIs, so publishing one never reaches subscribers
        /// of the other; the same split holds for the agent inventory and shipment pairs below.
        /// </summary>
        public const string OpenJobEventName = "event://job/openJob";

        public const string OpenJobByIdEventName = "event://job/openJobById";

        public const string ShowJobListEventName = "event://job/showJobList";

        public const string ShowShipmentListEventName = "event://shipment/showShipmentList";

        public const string CrmOpenAccountEventName = "event://crm/openAccount";

        public const string OpenAgentInventoryEventName = "event://openAgentInventory";

        public const string OpenAgentInventoryByIdEventName = "event://agentInventory/openAgentInventoryById";

        public const string OpenShipmentEventName = "event://openShipment";

        public const string OpenShipmentByIdEventName = "event://shipment/openShipmentById";

        public const string OpenConsolidationByIdEventName = "event://consolidation/openConsolidationById";

        public const string GenericEventName = "event://{0}";

        public const string GetListOfRemovalsForDeclaration = "event://getListOfRemovalsForDeclaration";

        public const string SendDeclarationEventName = "event://declaration/transmit";

        public const string ShowJobFindEventName = "event://job/showJobFindView";

        // CDS Specific
        public const string CdsCustomsNewDeclarationEventName = "event://cds/newDeclaration";

        /// <summary>
        /// Has exactly the same text as OpenCdsDeclarationEventName further down, so publishing
        /// under either constant reaches the same subscribers.
        /// </summary>
        public const string CdsCustomsOpenDeclarationEventName = "event://cds/openDeclaration";

        public const string ShowDeclarationStateEventName = "event://cds/showDeclarationState";

        public const string OpenAccountNodeByIdEventName = "event://crm/openAccountNodeById";

        public const string UpdateStandingDataByEntityIdentifierEventName = "event://core/updateStandingDataByEventIdentifier";

        public const string NewCdsDeclarationTraderDressRehearsalEventName = "event://cds/traderDressRehearsal/newDeclaration";
        
        /// <summary>
        /// The offline import and export events put the declaration kind in the path, so creating,
        /// opening and deleting each kind use separate URIs.
        /// </summary>
        public const string NewCdsOfflineImportDeclarationEventName = "event://cds/offlineImportDeclaration/newDeclaration";

        public const string CreateNewCdsOfflineExportDeclarationEvent = "event://cds/offlineExportDeclaration/newDeclaration";

        public const string OpenCdsOfflineImportDeclarationEventName = "event://cds/offlineImportDeclaration/openDeclaration";

        public const string OpenCdsOfflineExportDeclarationEventName = "event://cds/offlineExportDeclaration/openDeclaration";

        public const string OpenCdsDeclarationEventName = "event://cds/openDeclaration";

        /// <summary>
        /// Split over two lines only for length; the value is one continuous literal with no
        /// whitespace added.
        /// </summary>
        public const string OpenCdsOfflineExportDeclarationDataEventName =
            "event://cds/offlineExportDeclaration/openCdsOfflineExportDeclarationDataEvent";

        public const string CreateCdsOfflineExportDeclarationDataEventName =
            "event://cds/offlineExportDeclaration/createCdsOfflineExportDeclarationDataEvent";

        public const string DeleteCdsOfflineImportDeclarationEventName =
            "event://cds/offlineImportDeclaration/deleteDeclaration";

        public const string DeleteCdsOfflineExportDeclarationEventName =
            "event://cds/offlineExportDeclaration/deleteDeclaration";

        public const string CreateNewCtcDeclarationTemplateEventName = "event://Ctc/ctcDeclarationTemplate/newCtcDeclarationTemplate";

        public const string OpenRemovalEventName = "event://declaraion/openRemovalDeclaration";

        public const string SaftyAndSecurityOpenDeclarationEventName = "event://safetyAndSecurity/openDeclaration";

        public const string SafetyAndSecurityCreateDeclarationEventName = "event://safetyAndSecurity/createDeclaration";

        public const string ToastNotificationClickEventName = "event://toast/click";

        public const string CreateIcsDeclarationEventName = "event://ics/createDeclaration";

        public const string ShowIcsDeclarationTemplateFindEventName = "event://presenter://findIcsDeclarationTemplate";

        public const string OpenIcsDeclarationEventName = "event://ics/openDeclaration";

        public const string SaveConsignmentAndInvokeActionOnSuccessEventName = "event://ics/saveConsignmentAndInvokeActionOnSuccess";

        public const string DeleteCdsOfflineExportDeclarationDataEventName =
            "event://cds/offlineExportDeclaration/deleteCdsOfflineExportDeclarationDataEvent";
    }
}
