/*
 * Collects the named string and integer constants that the client module passes around as keys.
 * These cover lookup dialog, editor and presenter URIs, endpoint configuration names, shipment
 * type and navigation folder ids, and the two creation types that the consolidation creation
 * presenter switches on. Most members are internal and visible only inside the assembly, while a
 * few are public. Because the values are const, code that uses them as switch case labels or
 * attribute arguments compiles.
 */
namespace CYRETIX.Sequoia.Client.Core.Constants
{
    public class ModuleConstants
    {
        /// <summary>
        /// The width and height of lookup dialogs, used together as a pair.
        /// </summary>
        internal const int DefaultLookupDialogWidth = 292;
        internal const int DefaultLookupDialogHeight = 470;

        internal const string DefaultEntityLookupDialogUri = "lookupDialog://entityLookupDefault";

        /// <summary>
        /// URI-style keys like this one pair a scheme with a name, and the same text must be used
        /// wherever the entry is registered and looked up.
        /// </summary>
        internal const string LookupPortOfShipmentDynamicEntityAdapterUri = "dynamicEntityAdapter://portOfShipment";

        internal const string NonSearchingEntityLookupDialogUri = "lookupDialog://entityLookupNonSearching";

        public const string SubscriptionServiceStatusBarItemControllerName = "subscriptionBarItemController";
        public const string BusinessObjectServiceStatusBarItemControllerName = "businessObjectBarItemController";

        public const string SystemInformationResponseMessageName = "SystemInformationResponse";
        public const string SystemInformationRequestUri = "process://process.query.systeminformation";

        /// <summary>
        /// Endpoint configuration names are matched as text, so renaming one here also requires a
        /// matching entry in the configuration.
        /// </summary>
        internal const string ListServiceEndPointName = "endPointListServiceNetTcp";

        internal const string LookupServiceEndPointName = "endPointLookupServiceNetTcp";
        internal const string ReferenceDataServiceClientEndPointName = "endPointReferenceDataServiceNetTcp";

        internal const string UserServiceEndPointName = "endPointUserServiceNetTcp";

        internal const string AirCarrierEditorName = "editor://airCarrier";

        internal const string QuasalixSupervisingOfficeEditorName = "editor://quasalixSupervisingOffice";

        internal const string EuCustomsOfficeEditorName = "editor://euCustomsOffice";

        internal const string DocumentStoreServiceEndPointName = "endPointDocumentStoreServiceNetTcp";

        internal const string EntityLinkingServiceEndPointName = "endPointEntityLinkingServiceNetTcp";
        internal const string JobCostingServiceClientEndpointName = "endPointJobCostingServiceNetTcp";
        internal const string DeclarationBuilderServiceEndPointName = "endPointDeclarationBuilderServiceNetTcp";
        internal const string MessageLogServiceClientEndpointName = "endPointMessageLogServiceNetTcp";


        public const string MultipleAddressesLookupPresenter = "presenter://multipleAddressesLookupPresenter";

        internal const string CrmServiceClientEndPointName = "endPointCrmServiceNetTcp";

        internal const string ExportModuleUri = "module://export";
        internal const string ShipmentOpenerProvider = "ShipmentOpenerProvider";

        internal const string ConsolidationCreationDefaulterPrefix = "consolidationCreationDefaulter://";

        internal const string ConsolidationAddShipmentLookupPresenter = "lookupDialog://consolidationAddShipmentLookupPresenter";
        internal const string ShipmentAddToConsolidationLookupPresenter = "lookupDialog://shipmentAddToConsolidationLookupPresenter";
        internal const string LookupConsolidationShipmentParameterName = "Shipment";


        /// <summary>
        /// The four consolidation detail presenter keys cover the same four types the creation
        /// dialog offers.
        /// </summary>
        internal const string ConsolidationDetailPresenterOceanExport = "consolidationDetailPresenter://oceanExport";
        internal const string ConsolidationDetailPresenterAirExport = "consolidationDetailPresenter://exportAir";
        internal const string ConsolidationDetailPresenterRoadImport = "consolidationDetailPresenter://roadImport";
        internal const string ConsolidationDetailPresenterRoadExport = "consolidationDetailPresenter://roadExport";

        /// <summary>
        /// GUIDs are kept as strings with mixed letter case; Guid parsing ignores case, but an
        /// ordinal string comparison against these values would not.
        /// </summary>
        internal const string AirExportShipmentTypeId = "fd44801b-35ed-47ba-beba-9e3f00a74b2e";
        internal const string OceanExportShipmentTypeId = "338640F4-226A-42AF-A0FD-9E3F00A76BF3";
        internal const string OceanImportShipmentTypeId = "CBAE8B16-0001-4592-8C43-9E3F00A7587C";
        internal const string RoadExportShipmentTypeId = "BDB64A8B-18EB-4AC4-B834-F761C123131A";
        internal const string RoadImportShipmentTypeId = "D6D109A4-4910-4F51-A608-94282E17FB36";

        internal const string ExportShipmentNavigationFolderId = "b8316780-7c25-449a-a7b5-9e9a00ccf861";
        internal const string RoadImportShipmentNavigationFolderId = "e1354d73-98d4-42f7-b386-d0457c9cbd96";

        internal const string ConsolidationDocumentsNodeName = "documents://Consolidation";

        internal const string ShipmentAddJobLookupPresenter = "lookupDialog://shipmentAddJobLookupPresenter";
        internal const string UnassignedJobLookupPresenter = "lookupDialog://unassignedJobLookupPresenter";

        /// <summary>
        /// The shipment detail presenter keys add ocean import, which has no matching consolidation
        /// detail key.
        /// </summary>
        internal const string ShipmentDetailPresenterExportAir = "shipmentDetailPresenter://exportAir";
        internal const string ShipmentDetailPresenterOceanExport = "shipmentDetailPresenter://oceanExport";
        internal const string ShipmentDetailPresenterOceanImport = "shipmentDetailPresenter://oceanImport";
        internal const string ShipmentDetailPresenterRoadImport = "shipmentDetailPresenter://roadImport";
        internal const string ShipmentDetailPresenterRoadExport = "shipmentDetailPresenter://roadExport";

        internal const string ShipmentDocumentsNodeName = "documents://Shipment";


        /// <summary>
        /// These descriptor names are display-style text with spaces and must match the descriptor
        /// names exactly.
        /// </summary>
        internal const string OceanShipmentDestinationLookupDescriptorName = "Ocean Port Code";
        internal const string AirShipmentDestinationLookupDescriptorName = "IATA Port Code";

        /// <summary>
        /// Used as case labels in the creation presenter's switch, which requires them to be const.
        /// The import value lists only road import there, and the export value lists the three
        /// export types.
        /// </summary>
        public const string ImportConsolidationCreationType = "consolidationCreationPresenter://Import";
        public const string ExportConsolidationCreationType = "consolidationCreationPresenter://Export";

        /// <summary>
        /// Includes a trailing space, so joining "A" and "B" with it gives "A, B".
        /// </summary>
        internal const string CommaDelimiter = ", ";

        /// <summary>
        /// Holds the same string as UnassignedJobLookupPresenter, so the two names resolve to the
        /// same lookup dialog key.
        /// </summary>
        internal const string UnassignedJobSearchPresenter = "lookupDialog://unassignedJobLookupPresenter";
    }
}
