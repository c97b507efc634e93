namespace CYRETIX.Sequoia.Client.Export.Constants
{
    #region Using Directives


    #endregion

    /// <summary>
    /// Constants in the Export module.
    /// </summary>
    internal class ModuleConstants
    {
        #region Constants and Fields

        /// <summary>
        /// The URI of Departument entries module
        /// </summary>
        internal const string DepModuleUri = "module://dep";

        /// <summary>
        /// The URI for the Export module.
        /// </summary>
        internal const string ExportModuleUri = "module://export";

        /// <summary>
        /// The shipment main page view URI.
        /// </summary>
        internal const string ShipmentMainPageViewUri = "presenter://shipmentMainPage";
        
        /// <summary>
        /// The consolidation main page view URI.
        /// </summary>
        internal const string ConsolidationMainPageViewUri = "presenter://consolidationMainPage";
        
        /// <summary>
        /// The current job detail presenter URI for Import Air.
        /// </summary>
        internal const string JobDetailPresenterImportAir = "jobDetailPresenter://importAir";

        /// <summary>
        /// The current job detail presenter URI for Export Air.
        /// </summary>
        internal const string JobDetailPresenterExportAir = "jobDetailPresenter://exportAir";

        /// <summary>
        /// The current job detail presenter URI for Export Ocean.
        /// </summary>
        internal const string JobDetailPresenterExportOcean = "jobDetailPresenter://exportOcean";

        /// <summary>
        /// The current job detail presenter URI for Export Road.
        /// </summary>
        internal const string JobDetailPresenterExportRoad = "jobDetailPresenter://exportRoad";

        /// <summary>
        /// The builder key for import air jobs.
        /// </summary>
        internal const string BuilderKeyImportAir = "builder://import/air";

        /// <summary>
        /// The builder key for export air jobs.
        /// </summary>
        internal const string BuilderKeyExportAir = "builder://export/air";

        /// <summary>
        /// The builder key for import ocean jobs.
        /// </summary>
        internal const string BuilderKeyImportOcean = "builder://import/ocean";

        /// <summary>
        /// The builder key for export ocean jobs.
        /// </summary>
        internal const string BuilderKeyExportOcean = "builder://export/ocean";

        /// <summary>
        /// The job page presenter URI for tasks.
        /// </summary>
        internal const string JobPagePresenterTasks = "jobPagePresenter://tasks";

        /// <summary>
        /// The job page presenter URI for documents.
        /// </summary>
        internal const string JobPagePresenterDocuments = "jobPagePresenter://document";

        /// <summary>
        /// The job page presenter URI for notes.
        /// </summary>
        internal const string JobPagePresenterNotes = "jobPagePresenter://notes";

        /// <summary>
        /// The job page presenter URI for packages.
        /// </summary>
        internal const string JobPagePresenterPackages = "jobPagePresenter://package";

        /// <summary>
        /// The three chracter INC extension for a company.
        /// </summary>
        internal const string IncExtension = "INC";

        /// <summary>
        /// The incorporated extension for a company.
        /// </summary>
        internal const string IncorporatedExtension = "INCORPORATED";

        /// <summary>
        /// Holds the proprietary limited extension for a company.
        /// </summary>
        internal const string ProprietaryLimitedExtension = "PROPRIETARY LIMITED";

        /// <summary>
        /// Holds the limited extension for a company.
        /// </summary>
        internal const string LimitedExtension = "LIMITED";

        /// <summary>
        /// The pty LTD extension.
        /// </summary>
        internal const string PtyLtdExtension = "PTY LTD";

        /// <summary>
        /// The LTD extension.
        /// </summary>
        internal const string LtdExtension = "LTD";

        /// <summary>
        /// Holds the corp extension for a company.
        /// </summary>
        internal const string CorpExtension = "CORP";

        /// <summary>
        /// The THE extension
        /// </summary>
        internal const string TheExtension = " THE ";

        /// <summary>
        /// holds the and extension
        /// </summary>
        internal const string AndExtension = " AND ";

        /// <summary>
        /// The PLC extension
        /// </summary>
        internal const string PlcExtension = " PLC";

        /// <summary>
        /// The the extension at the begining
        /// </summary>
        internal const string ExtensionStartsWithThe = "THE ";

        /// <summary>
        /// holds the GB COUNTRY code extension
        /// </summary>
        internal const string CountryCodeGb = "GB";

        /// <summary>
        /// The view part of the non searching lookup dialog URI.
        /// </summary>
        internal const string NonSearchingEntityLookupDialogUri = "lookupDialog://entityLookupNonSearching";

        /// <summary>
        /// The Shipment Customs action Task Key.
        /// </summary>
        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";

        /// <summary>
        /// Task that is displayed only when a consignment is marked as loose or afw.
        /// </summary>
        internal const string MaintainInventoryTaskKey = "jobTask://imports.air.inventoryConsignment";

        /// <summary>
        /// The shipment task key.
        /// </summary>
        internal const string ShipmentTaskKey = "jobTask://shipment";

        /// <summary>
        /// The Shipment Customs action Task Key for an export job.
        /// </summary>
        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";

        /// <summary>
        /// The key to the transport mode of air.
        /// </summary>
        internal const string AirTransportMode = "4";

        /// <summary>
        /// The key to the transport mode of ocean.
        /// </summary>
        internal const string OceanTransportMode = "1";

        /// <summary>
        /// The job creation page presenter create new route task name
        /// </summary>
        internal const string JobCreationPagePresenterCreateNew = "jobCreationPagePresenter://createNew";

        /// <summary>
        /// The job creation page presenter prefix.
        /// </summary>
        internal const string JobCreationPagePresenterPrefix = "jobCreationPagePresenter://";

        /// <summary>
        /// The job creation supplementary information presenter prefix.
        /// </summary>
        internal const string JobCreationSupplementaryInformationPresenterPrefix =
            "jobCreationPageSupplementaryPresenter://";

        /// <summary>
        /// The task name to show shipment declaration screen
        /// </summary>
        internal const string JobCreationSupplementaryInformationDeclaration =
            "jobCreationPageSupplementaryPresenter://Declaration";

        /// <summary>
        /// The task name to show shipment agent inv screen
        /// </summary>
        internal const string JobCreationSupplementaryInformationAgentInventory =
            "jobCreationPageSupplementaryPresenter://AgentInventory";

        /// <summary>
        /// The task name to show the new view with shipment selected
        /// </summary>
        internal const string JobCreationSupplementaryInformationShipment =
           "jobCreationPageSupplementaryPresenter://Shipment";

        /// <summary>
        /// The job creation information provider prefix.
        /// </summary>
        internal const string JobCreationInformationProviderPrefix = "jobCreationInformationProvider://";

        /// <summary>
        /// The task name to show shipment declaration screen
        /// </summary>
        internal const string JobCreationInformationDeclarationProvider =
            "jobCreationInformationProvider://Declaration";

        /// <summary>
        /// The job create route task to link existing job to declaration
        /// </summary>
        internal const string LinkExistingJobToDeclaration = "jobCreationPagePresenter://Declaration";

        /// <summary>
        /// The job create route task to link existing job to agent inventory
        /// </summary>
        internal const string LinkExistingJobToAgentInventory = "jobCreationPagePresenter://AgentInventory";

        /// <summary>
        /// The Consolidation creation defaulter prefix.
        /// </summary>
        internal const string ConsolidationCreationDefaulterPrefix = "consolidationCreationDefaulter://";

        /// <summary>
        /// URI of presenter handling the consolidation and shipment selection.
        /// </summary>
        internal const string ConsolidationAddShipmentLookupPresenter =
            "lookupDialog://consolidationAddShipmentLookupPresenter";

        /// <summary>
        /// URI of presenter handling the consolidation and shipment selection.
        /// </summary>
        internal const string ShipmentAddToConsolidationLookupPresenter =
            "lookupDialog://shipmentAddToConsolidationLookupPresenter";

        /// <summary>
        /// URI of presenter handling the shipment and job selection.
        /// </summary>
        internal const string ShipmentAddJobLookupPresenter = "lookupDialog://shipmentAddJobLookupPresenter";

        /// <summary>
        /// The parameter name for the consolidation.
        /// </summary>
        internal const string LookupConsolidationShipmentParameterName = "Shipment";

        /// <summary>
        /// The descriptor name used in the lookup moudule for the Ocean Ports.
        /// this pick the entry 'ocean port code' from data coming from server
        /// </summary>
        internal const string OceanConsolidationDestinationLookupDescriptorName = "Ocean Port Code";

        /// <summary>
        /// The descriptor name used in the lookup moudule for the ATA Ports.
        /// this pick the entry 'iata port code' from data coming from server
        /// </summary>
        internal const string AirConsolidationDestinationLookupDescriptorName = "IATA Port Code";

        /// <summary>
        /// The Shipment detail presenter URI for Export Air.
        /// </summary>
        internal const string ShipmentDetailPresenterExportAir = "shipmentDetailPresenter://exportAir";

        /// <summary>
        /// The Shipment detail presenter URI for Ocean Export.
        /// </summary>
        internal const string ShipmentDetailPresenterOceanExport = "shipmentDetailPresenter://oceanExport";

        /// <summary>
        /// The Shipment detail presenter URI for Ocean Import.
        /// </summary>
        internal const string ShipmentDetailPresenterOceanImport = "shipmentDetailPresenter://oceanImport";

        /// <summary>
        /// The parts of the URI of the shipment summary presenter that is to be shown on the right side of the screen.
        /// </summary>
        internal const string ShipmentMainSummaryPresenterUri = "presenter://shipmentSummaryPage";

        /// <summary>
        /// The Shipment detail presenter URI for Road Import.
        /// </summary>
        internal const string ShipmentDetailPresenterRoadImport = "shipmentDetailPresenter://roadImport";

        /// <summary>
        /// The Shipment detail presenter URI for Road Export.
        /// </summary>
        internal const string ShipmentDetailPresenterRoadExport = "shipmentDetailPresenter://roadExport";

        /// <summary>
        /// The Consolidation detail presenter URI for Ocean Export.
        /// </summary>
        internal const string ConsolidationDetailPresenterOceanExport = "consolidationDetailPresenter://oceanExport";

        /// <summary>
        /// The Consolidation detail presenter URI for Air Export.
        /// </summary>
        internal const string ConsolidationDetailPresenterAirExport = "consolidationDetailPresenter://exportAir";

        /// <summary>
        /// The Consolidation detail presenter URI for Road Export.
        /// </summary>
        internal const string ConsolidationDetailPresenterRoadExport = "consolidationDetailPresenter://roadExport";

        /// <summary>
        /// The Ocean Import shipment category string.
        /// </summary>
        internal const string OceanImportShipmentCategory = "catgory://oceanImport";

        /// <summary>
        /// The Ocean Export shipment category string.
        /// </summary>
        internal const string OceanExportShipmentCategory = "catgory://oceanExport";

        /// <summary>
        /// The descriptor name used in the lookup moudule for the Ocean Ports.
        /// </summary>
        internal const string OceanShipmentDestinationLookupDescriptorName = "Ocean Port Code";

        /// <summary>
        /// The descriptor name used in the lookup moudule for the IATA Ports.
        /// </summary>
        internal const string AirShipmentDestinationLookupDescriptorName = "IATA Port Code";
        
        #region Import Constants

        /// <summary>
        /// The dep main page view URI.
        /// </summary>
        internal const string DepMainPageViewUri = "presenter://depMainPage";

        /// <summary>
        /// The URI for the dep arrive task for change levels
        /// </summary>
        internal const string DepArriveTaskKey = "jobTask://dep.arriveGoods";

        /// <summary>
        /// The inbound presenter for the Export AIR job
        /// </summary>
        internal const string AirExportJobMainPageViewUri = "presenter://airExportJobMainPage";

        /// <summary>
        /// The inbound presenter for the Export OCEAN job
        /// </summary>
        internal const string OceanExportJobMainPageViewUri = "presenter://oceanExportJobMainPage";

        /// <summary>
        /// The inbound presenter for the Export ROAD job
        /// </summary>
        internal const string RoadExportJobMainPageViewUri = "presenter://roadExportJobMainPage";
        
        #endregion

        /// <summary>
        /// The job builder provider key for export shipments.
        /// </summary>
        internal const string JobBuilderProviderExportShipment = "builder://jobbuilderProvider/export/Shipment";

        /// <summary>
        /// The indicator for controls.
        /// </summary>
        internal const string ControlsIndicator = "Controls";

        /// <summary>
        /// The name of the origin control.
        /// </summary>
        internal const string OriginControl = "Origin";

        /// <summary>
        /// The name of the destination control.
        /// </summary>
        internal const string DestinationControl = "Destination";

        /// <summary>
        /// The name of the CT status control.
        /// </summary>
        internal const string CtStatusControl = "CtStatus";

        /// <summary>
        /// The shipment type id of Air Export Shipment
        /// </summary>
        internal const string AirExportShipmentTypeId = "fd44801b-35ed-47ba-beba-9e3f00a74b2e";

        /// <summary>
        /// The node Id for the Export Shipment type navigation.
        /// </summary>
        internal const string ExportShipmentNavigationFolderId = "b8316780-7c25-449a-a7b5-9e9a00ccf861";

        /// <summary>
        /// The node Id for the Import Shipment type navigation.
        /// </summary>
        internal const string RoadImportShipmentNavigationFolderId = "e1354d73-98d4-42f7-b386-d0457c9cbd96";

        /// <summary>
        /// The endpoint to the export message processing service
        /// </summary>
        internal const string ExportMessageProcessingServiceEndPointName = "endPointExportMessageProcessing";

        /// <summary>
        /// The Endpoint for the consolidation web service
        /// </summary>
        internal const string ConsolidationServiceEndpointName = "endPointConsolidationServiceNetTcp";

        /// <summary>
        /// The Endpoint for the shipment web service
        /// </summary>
        internal const string ShipmentServiceEndpointName = "endPointShipmentServiceNetTcp";

        /// <summary>
        /// The consolidation documents node name.
        /// </summary>
        internal const string ConsolidationDocumentsNodeName = "documents://Consolidation";

        /// <summary>
        /// the shipment documents node name.
        /// </summary>
        internal const string ShipmentDocumentsNodeName = "documents://Shipment";

        /// <summary>
        /// The find job page view URI.
        /// </summary>
        internal const string FindJobPageViewUri = "presenter://jobSearchMainPage";
        
        /// <summary>
        /// The consolidation detail presenter URI for road imports.
        /// </summary>
        internal const string ConsolidationDetailPresenterRoadImport = "consolidationDetailPresenter://roadImport";
        
        /// <summary>
        /// The consolidation summary presenter URI.
        /// </summary>
        internal const string ConsolidationSummaryPagePresenter = "presenter://consolidationSummaryPage";

        /// <summary>
        /// The URI of the presenter that handles the shipment summary view at the right side of the main shipment screen.
        /// </summary>
        internal const string ShipmentMainSummaryViewUri = "presenter://shipmentMainSummaryViewUri";

        /// <summary>
        /// The URI of the presenter handling the unassigned job search.
        /// </summary>
        internal const string UnassignedJobSearchPresenter = "lookupDialog://unassignedJobLookupPresenter";

        #endregion
    }
}
