/*
 * Holds the string keys shared across the job client module: URIs for views, presenters, tasks,
 * lookup dialogs, builders and job-creation providers, plus company-name words, declaration type
 * codes, provider names, navigation folder ids and query repository names. Several keys are built
 * at compile time from prefix constants. All are internal consts, so only code in this assembly
 * can refer to them, and each use is replaced by its literal value.
 */
namespace CYRETIX.Sequoia.Client.Job.Constants
{
    /// <summary>
    /// Holds no instance state; members are read through the type name.
    /// </summary>
    internal class ModuleConstants
    {
        internal const string ModuleUri = "module://job";

        // Views
        internal const string AirImportJobMainPageViewUri = "presenter://airImportJobMainPage";
        internal const string AirExportJobMainPageViewUri = "presenter://airExportJobMainPage";
        internal const string OceanImportJobMainPageViewUri = "presenter://oceanImportJobMainPage";
        internal const string OceanExportJobMainPageViewUri = "presenter://oceanExportJobMainPage";
        internal const string RoadImportJobMainPageViewUri = "presenter://roadImportJobMainPage";
        internal const string RoadExportJobMainPageViewUri = "presenter://roadExportJobMainPage";
        internal const string ShipmentMainPageViewUri = "presenter://shipmentMainPage";
        internal const string ConsolidationMainPageViewUri = "presenter://consolidationMainPage";

        // Presenters
        internal const string JobDetailPresenterImportAir = "jobDetailPresenter://importAir";
        /// <summary>
        /// Import and export detail presenters differ only in the direction word before the
        /// transport mode.
        /// </summary>
        internal const string JobDetailPresenterExportAir = "jobDetailPresenter://exportAir";
        internal const string JobDetailPresenterImportOcean = "jobDetailPresenter://importOcean";
        internal const string JobDetailPresenterExportOcean = "jobDetailPresenter://exportOcean";
        internal const string JobDetailPresenterImportRoad = "jobDetailPresenter://importRoad";
        internal const string JobDetailPresenterExportRoad = "jobDetailPresenter://exportRoad"; 
        /// <summary>
        /// The trailing slash lets a name be appended directly after a prefix.
        /// </summary>
        internal const string JobBuilderProviderPrefix = "builder://jobbuilderProvider/";
        internal const string JobBuilderProviderImportPrefix = JobBuilderProviderPrefix + "import/";
        internal const string JobBuilderProviderExportPrefix = JobBuilderProviderPrefix + "export/";
        internal const string JobPagePresenterTasks = "jobPagePresenter://tasks";
        internal const string JobPagePresenterDocuments = "jobPagePresenter://document";
        internal const string JobPagePresenterNotes = "jobPagePresenter://notes";
        internal const string JobPagePresenterPackages = "jobPagePresenter://package";
        internal const string JobPageExternalReferences = "jobPagePresenter://externalReferences";

        // Company Name Extensions
        internal const string IncExtension = "INC";
        /// <summary>
        /// "INC" is contained in "INCORPORATED" and "LTD" in "PTY LTD", so a substring test for the
        /// short form also matches text that holds the long form.
        /// </summary>
        internal const string IncorporatedExtension = "INCORPORATED";
        internal const string ProprietaryLimitedExtension = "PROPRIETARY LIMITED";
        internal const string LimitedExtension = "LIMITED";
        internal const string PtyLtdExtension = "PTY LTD";
        internal const string LtdExtension = "LTD";
        internal const string CorpExtension = "CORP";
        /// <summary>
        /// The spaces are part of the value, so a substring search finds "THE" and "AND" only as
        /// words with a space on each side.
        /// </summary>
        internal const string TheExtension = " THE ";
        internal const string AndExtension = " AND ";
        /// <summary>
        /// Only a leading space here, so it matches " PLC" at the end of a name as well as in the
        /// middle.
        /// </summary>
        internal const string PlcExtension = " PLC";
        /// <summary>
        /// Only a trailing space, to match "THE " at the start of a name, unlike TheExtension
        /// above.
        /// </summary>
        internal const string ExtensionStartsWithThe = "THE ";
        internal const string CountryCodeGb = "GB";

        internal const string NonSearchingEntityLookupDialogUri =
            "lookupDialog://entityLookupNonSearching";

        internal const string LinkToExistingDeclarationEntityLookupDialogUri =
            "lookupDialog://linkToExistingDeclaration";

        // Job Task Keys
        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";
        internal const string MaintainInventoryTaskKey = "jobTask://imports.air.inventoryConsignment";
         internal const string ShipmentTaskKey = "jobTask://shipment";
        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";
        internal const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";
        internal const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";
        internal const string ExportRoadCustomsActionTaskKey = "jobTask://exports.road.customsAction";
        internal const string ImportRoadCustomsActionTaskKey = "jobTask://imports.road.customsAction";
        /// <summary>
        /// These task keys have no direction or mode in their path.
        /// </summary>
        internal const string DepArriveTaskKey = "jobTask://dep.arriveGoods";
        internal const string CollectionNoteTaskKey = "jobTask://collectionNote";
        internal const string DeliveryNoteTaskKey = "jobTask://deliveryNote";
        internal const string JobCostingTaskKey = "jobTask://jobCosting";

        // TransportModes
        internal const string AirTransportMode = "4";
        /// <summary>
        /// Transport modes are stored as numeric strings, not numbers, so they must be compared as
        /// text.
        /// </summary>
        internal const string OceanTransportMode = "1";
        internal const string RoadTransportMode = "3";

        internal const string JobCreationPagePresenterCreateNew = JobCreationPagePresenterPrefix + "createNew";
        internal const string JobCreationPagePresenterPrefix = "jobCreationPagePresenter://";
        internal const string JobCreationSupplementaryInformationPresenterPrefix = "jobCreationPageSupplementaryPresenter://";
        internal const string JobCreationSupplementaryInformationDeclaration =
            JobCreationSupplementaryInformationPresenterPrefix + "Declaration";
        internal const string JobCreationSupplementaryInformationCdsDeclaration =
            JobCreationSupplementaryInformationPresenterPrefix + "CdsDeclaration";
        internal const string JobCreationSupplementaryInformationAgentInventory =
            JobCreationSupplementaryInformationPresenterPrefix + "AgentInventory";
        internal const string JobCreationSupplementaryInformationShipment =
             JobCreationSupplementaryInformationPresenterPrefix + "Shipment";
        internal const string JobCreationInformationProviderPrefix = 
            "jobCreationInformationProvider://";
        internal const string JobCreationInformationDeclarationProvider = 
            JobCreationInformationProviderPrefix + "Declaration";
        internal const string JobCreationInformationCdsDeclarationProvider = 
            JobCreationInformationProviderPrefix + "CdsDeclaration";
        /// <summary>
        /// The supplementary presenter key below reuses the same suffix
        /// "SafetyAndSecurityJobOpenerDetailsWrapper" under its own prefix.
        /// </summary>
        internal const string JobCreationInformationSafetyAndSecurityDeclarationProvider = 
            JobCreationInformationProviderPrefix + "SafetyAndSecurityJobOpenerDetailsWrapper";
        internal const string JobCreationInformationAgentInventoryProvider = 
            JobCreationInformationProviderPrefix + "AgentInventory";
        internal const string JobCreationSupplementaryInformationSafetyAndSecurityDeclaration =
            JobCreationSupplementaryInformationPresenterPrefix + "SafetyAndSecurityJobOpenerDetailsWrapper";

        internal const string LinkExistingJobToDeclaration = JobCreationPagePresenterPrefix + "Declaration";
        internal const string LinkExistingJobToAgentInventory = JobCreationPagePresenterPrefix + "AgentInventory";
        internal const string LinkExistingJobToCdsDeclaration = JobCreationPagePresenterPrefix + "CdsDeclaration";
        internal const string LinkExistingJobToSafetyAndSecurityDeclaration = JobCreationPagePresenterPrefix + "SafetyAndSecurityJobOpenerDetailsWrapper";

        /// <summary>
        /// Only a prefix is declared here; a full key is formed by appending a name to it.
        /// </summary>
        internal const string ConsolidationCreationDefaulterPrefix = "consolidationCreationDefaulter://";

        internal const string ControlsName = "Controls";

        // Builder keys
        internal const string AirImportBuilderKey = "builder://import/air";
        internal const string AirExportBuilderKey = "builder://export/air";
        internal const string OceanImportBuilderKey = "builder://import/ocean";
        internal const string OceanExportBuilderKey = "builder://export/ocean";

        // Service Names
        internal const string JobServiceClientEndPointName = "endPointJobServiceNetTcp";
        /// <summary>
        /// Plain names without a scheme, unlike the URI keys.
        /// </summary>
        internal const string DeclarationServiceEndpoint = "endPointDeclarationServiceNetTcp";
        
        /// <summary>
        /// This task key has no direction or mode in its path.
        /// </summary>
        internal const string CustomsWarehouseTaskKey = "jobTask://customswarehouse.stockHeader";
  
        // Declaration TypeKeys
        internal const string IcrDeclarationType = "ICR";
        /// <summary>
        /// Each declaration type key is three upper-case letters.
        /// </summary>
        internal const string IfdDeclarationType = "IFD";
        internal const string SfdDeclarationType = "SFD";
        internal const string IsdDeclarationType = "ISD";
        internal const string IswDeclarationType = "ISW";
        internal const string FsdDeclarationType = "FSD";
        internal const string IfwDeclarationType = "IFW";
        internal const string IarDeclarationType = "IAR";
        internal const string TsrDeclarationType = "TSR";
        internal const string EfdDeclarationType = "EFD";
        internal const string EcrDeclarationType = "ECR";
        internal const string ElpDeclarationType = "ELP";
        internal const string EspDeclarationType = "ESP";
        internal const string EsdDeclarationType = "ESD";
        internal const string OleDeclarationType = "OLE";
        internal const string OliDeclarationType = "OLI";
        /// <summary>
        /// The value holds three letters, as every other declaration type key does.
        /// </summary>
        internal const string EidrDeclarationType = "EID";

		//// Open Job Providers
        internal const string JobHeaderOpenProvider = "JobHeaderOpenProvider";
        /// <summary>
        /// Open job provider keys are plain type-like names without a scheme.
        /// </summary>
        internal const string AgentInventoryOpenJobProvider = "AgentInventoryOpenJobProvider";
        internal const string DeclarationOpenJobProvider = "DeclarationOpenJobProvider";
        internal const string OleDeclarationOpenJobProvider = "OleDeclarationOpenJobProvider";
        internal const string OliDeclarationOpenJobProvider = "OliDeclarationOpenJobProvider";
        internal const string CdsDeclarationOpenJobProvider = "CdsDeclarationOpenJobProvider";
        internal const string SafetyAndSecurityDeclarationOpenJobProvider = "SafetyAndSecurityDeclarationOpenJobProvider";

        internal const string FindJobPageViewUri = "presenter://jobSearchMainPage";
        /// <summary>
        /// In a regular C# string "\\\\" is two backslashes, so the value is "query:\\jobFind".
        /// </summary>
        internal const string FindJobQueryRepositoryName = "query:\\\\jobFind";

        // Job List Parent Navigation Folders
        internal const string AirExportJobNavigationFolderId = "7A20625F-5E15-4874-872E-9E9A00CB5B39";
        /// <summary>
        /// Folder ids are stored as upper-case hyphenated GUID text, not Guid values, so a
        /// comparison with a Guid or with lower-case text needs parsing or a case-insensitive
        /// compare.
        /// </summary>
        internal const string OceanExportJobNavigationFolderId = "2A72C9ED-1495-4E0C-BC71-9E9A00CC4F8B";
        internal const string RoadExportJobNavigationFolderId = "235C7ADC-4726-4DE8-9888-A9AEE516D250";
        internal const string AirImportJobNavigationFolderId = "36948798-3746-4F7D-941C-9E9A00D2E36D";
        internal const string OceanImportJobNavigationFolderId = "32EE2039-864C-49AA-8CFF-9E9A00D5CB2E";
        internal const string RoadImportJobNavigationFolderId = "7A8C7576-961C-45A8-8D30-3BCE48D40E7D";

        internal const string UnassignedListPresenter = "presenter://unassignedListPresenter";
        internal const string UnassignedCdsListPresenter = "presenter://unassignedCdsListPresenter";
        internal const string UnassignedSafetyAndSecurityListPresenter = "presenter://unassignedSafetyAndSecurityListPresenter";

        internal const string Badges = "Badges";
        internal const string JobType = "JobType";
        /// <summary>
        /// Plain key names without a scheme.
        /// </summary>
        internal const string ExcludeDeclarationsLinkedToAgentInventory = "ExcludeDeclarationsLinkedToAgentInventory";

        internal const string CustomsSystemTypeUserSetting = " CustomsSystemType";

        // query repository names

        internal const string FindAgentInventoryWithOriginAndDestination =
            "query:\\\\findAgentInventoryWithOriginAndDestination";
        /// <summary>
        /// Each query name holds two literal backslashes after "query:", the same as
        /// FindJobQueryRepositoryName.
        /// </summary>
        internal const string FindAgentInventoryWithOrigin =
            "query:\\\\findAgentInventoryWithOrigin";
        internal const string FindAgentInventoryWithDestination =
            "query:\\\\findAgentInventoryWithDestination";
        internal const string FindAgentInventoryWithoutOriginAndDestination =
            "query:\\\\findAgentInventoryWithoutOriginAndDestination";
        /// <summary>
        /// Also a "query:" name with two backslashes, for unassigned jobs found by agent inventory.
        /// </summary>
        internal const string FindUnassignedJobByAgentInventory =
            "query:\\\\findUnassignedJobByAgentInventory";
    }
}
