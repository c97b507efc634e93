using System;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class ModuleConstants
    {
        internal const String ModuleUri = @"module://torroVik";
        /// <summary>
        /// The value ends in a slash, unlike the other URIs in this class.
        /// </summary>
        internal const String TextMessageViewUri = @"view://ccsukTextMessageListPage/";
        internal const String ImportModuleUri = @"module://import";
        /// <summary>
        /// Plain column names with no scheme prefix, unlike the URI keys around them.
        /// </summary>
        internal const String UnboundFlightInfoColumn = "UnboundFlightInfoColumn";
        internal const String UnboundAirWaybillColumn = "UnboundAirWaybillColumn";
        internal const String AgentPrearrivalPageViewUri = @"presenter://agentPreArrivalMainPage";
        internal const String AgentMainPageViewUri = @"presenter://agentMainPage";
        internal const String TextMessageMainPageViewUri = @"presenter://textMessageMainPage";
        internal const String FindAgentInventoryPageViewUri = @"presenter://agentInventorySearchMainPage";
        internal const String InboxFilterString = "Inbox";
        internal const String SentItemsFilterString = "SentItems";
        internal const int TextMessageDays = 10;
        internal const String InterAirportRemovalViewTypeName = @"viewTypeName://interAirportRemovalView";
        /// <summary>
        /// Short literal codes rather than URIs; RemovalDestinationPortIsLhr holds just the code
        /// LHR, not a boolean, despite its name.
        /// </summary>
        internal const String RemovalRoadTransportIdentifier = "ROAD";
        internal const String RemovalDestinationPortIsLhr = "LHR";
        internal const Int32 DefaultLookupDialogWidth = 292;
        internal const Int32 DefaultLookupDialogHeight = 470;
        internal const String TranshipmentRemovalViewTypeName = @"viewTypeName://transhipmentRemovalView";

        internal const String RoadImportShipmentMainPageViewUri = @"presenter://roadImportShipmentMainPage";
        internal const String OceanImportShipmentMainPageViewUri = @"presenter://shipmentImportOceanMainPage";
        internal const String ShipmentDetailPresenterOceanImport = "shipmentDetailPresenter://oceanImport";

        internal const String RoadImportShipmentMainSummaryPresenterUri = @"presenter://roadImportShipmentMainSummary";
        internal const String RoadImportShipmentMainSummaryViewUri = @"presenter://roadImportShipmentMainSummaryView";
        internal const String OceanImportShipmentMainSummaryViewUri = @"presenter://oceanImportShipmentMainSummaryView";
        internal const String OceanImportShipmentMainSummaryPresenterUri = @"presenter://ImportShipmentMainSummary";

        /// <summary>
        /// Report name as a bare identifier, not a URI.
        /// </summary>
        internal const String C1ReportName = @"C1";
        internal const String SendGenralMessageWorkflowProcessUri = @"process://genral.usr.ccsuk";
        internal const String SendInterAirportRemovalWorkflowProcessUri = @"process://cusdec.iar.ccsuk";
        internal const String SendTranshipmentRemovalWorkflowProcessUri = @"process://cusdec.tsr.ccsuk";
        internal const String SendAgentPrearrivalWorkflowProcessUri = @"process://agent.cuscarfri.ccsuk";
        internal const String SendAgentPrearrivalDeletionWorkflowProcessUri = @"process://send.agentdeletion.ccsuk";
        /// <summary>
        /// Same string as RegionNames.SendCukFsaWorkflowUri; editing one does not change the other.
        /// </summary>
        internal const String SendQueryToCcsukProcessUri = @"process://cukfsr.fsr.ccsuk";
        internal const String SendRequestToRenominateProcessUri = @"process://cimfrn.frn.ccsuk";
        internal const String PrearrivalConsignmentEditorViewTypeName = @"viewTypeName://agentPrearrivalEditorView";
        internal const String ConsignmentViewerViewTypeName = @"viewTypeName://agentConsignmentViewerViewTypeName";
        internal const String QueryFilterColumnName = @"InventoryReference";
        /// <summary>
        /// Event names are plain camel-case strings with no scheme.
        /// </summary>
        internal const String InventoryQueryResponseReceivedEventName = "inventoryQueryResponseReceived";
        internal const String SendCukFsrFailedEventName = "sendCukFsrFailed";
        internal const String UniqueAgentInventoryConsignmentIndexName = @"IX_UniqueAgentInventoryConsignment";
        internal const String LookupPortOfShipmentUri = @"lookupDialog://entityLookupPortOfShipment";
        internal const String LookupPortOfShipmentDynamicEntityAdapterUri = @"dynamicEntityAdapter://portOfShipment";
        internal const String RequestRenominationViewTypeName = @"viewTypeName://requestRenomination";
        internal const String AirImportJobMainPageViewUri = @"presenter://airImportJobMainPage";
        internal const String OceanImportJobMainPageViewUri = @"presenter://oceanImportJobMainPage";
        internal const String RoadImportJobMainPageViewUri = @"presenter://roadImportJobMainPage";
        internal const String JobBuilderProviderAgentInventory = @"builder://jobbuilderProvider/AgentInventory";
        internal const String JobBuilderProviderImportShipment = @"builder://jobbuilderProvider/import/Shipment";
        /// <summary>
        /// A service endpoint name, kept without a scheme unlike most values here.
        /// </summary>
        internal const String AgentInventoryServiceEndpointName = @"endPointAgentInventoryServiceNetTcp";
        internal const String QueryRepositoryName = @"query:\\agentInventoryFind";
        internal const String FindJobPageViewUri = @"presenter://jobSearchMainPage";
        internal const int MaximumNumberOfTabs = 20;
        internal const String ShipmentDetailPresenterRoadImport = "shipmentDetailPresenter://roadImport";
        internal const String ConsolidationDetailPresenterRoadImport = "consolidationDetailPresenter://roadImport";
        internal const String ConsolidationMainPageViewUri = @"presenter://roadImportConsolidationMainPage";
        internal const String ConsolidationSummaryPagePresenter = @"presenter://roadImportConsolidationSummaryPage";
    }
}
