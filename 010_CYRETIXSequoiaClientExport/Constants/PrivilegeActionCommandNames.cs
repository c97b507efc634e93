namespace CYRETIX.Sequoia.Client.Export.Constants
{
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;

    /// <summary>
    /// Class holding the Privilege Action Command URI
    /// </summary>
    internal class PrivilegeActionCommandNames : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        #region Constants and Fields

        /// <summary>
        /// All commands must have a different name, even though the actual command is active only
        /// for a certain context (e.g. air shipment)
        /// </summary>
        internal const string CreateAirExportShipment = "command://create//shipment//export//air";

        /// <summary>
        /// The create ocean  export shipment.
        /// </summary>
        internal const string CreateOceanExportShipment = "command://create//shipment//export//ocean";

        /// <summary>
        /// The create ocean import shipment.
        /// </summary>
        internal const string CreateOceanImportShipment = "command://create//shipment//import//ocean";

        /// <summary>
        /// The new consolidation dialog.
        /// </summary>
        internal const string NewConsolidationDialog = "command://newConsolidationDialog";

        /// <summary>
        /// The export Air role key
        /// </summary>

        internal const string ExportAirRoleKey = "EA";

        /// <summary>
        /// The export Ocean role key
        /// </summary>
        internal const string ExportOceanRoleKey = "EO";

        /// <summary>
        /// The show create consolidation dialog command URI.
        /// </summary>
        internal const string CreateConsolidationDialogCommandUri =
            "action://export/exportModule/showCreateConsolidationDialog";

        /// <summary>
        /// The create export consolidation command URI.
        /// </summary>
        internal const string CreateConsolidationCommandUri = "action://export/exportModule/createConsolidation";

        /// <summary>
        /// The create air export consolidation from type command URI.
        /// </summary>
        internal const string CreateConsolidationTypeCommandUri =
            "action://export/exportModule.createConsolidationFromType";

        /// <summary>
        /// The save consolidation command URI.
        /// </summary>
        internal const string SaveConsolidationCommandUri = "action://export/consolidationEditor/saveConsolidation";

        /// <summary>
        /// The delete consolidation command URI.
        /// </summary>
        internal const string DeleteConsolidationCommandUri = "action://export/consolidationEditor/deleteConsolidation";

        /// <summary>
        /// The finalise ocean consolidation command URI.
        /// </summary>
        internal const string FinaliseOceanConsolidationCommandUri =
            "action://export/consolidationEditor/finaliseExportOceanConsolidation";

        /// <summary>
        /// The finalise air consolidation command URI.
        /// </summary>
        internal const string FinaliseAirConsolidationCommandUri =
            "action://export/consolidationEditor/finaliseExportAirConsolidation";

        /// <summary>
        /// The print consolidation command URI.
        /// </summary>
        internal const string PrintAdsConsolidationCommandUri =
            "action://export/consolidationEditor/printAdsConsolidation";

        /// <summary>
        /// The open air consolidation command URI.
        /// </summary>
        internal const string OpenAirConsolidationCommandUri = "action://export/exportModule/openAirConsolidation";

        /// <summary>
        /// The open ocean consolidation command URI.
        /// </summary>
        internal const string OpenOceanExportConsolidationCommandUri =
            "action://export/exportModule/openOceanConsolidation";

        /// <summary>
        /// The create air export shipment action uri.
        /// </summary>
        internal const string CreateExportAirShipmentCommandUri =
            "action://export/exportModule/createExportAirShipment";

        /// <summary>
        /// The create ocean export shipment action uri.
        /// </summary>
        internal const string CreateExportOceanShipmentCommandUri =
            "action://export/exportModule/createExportOceanShipment";

        /// <summary>
        /// The create shipment from consolidation action uri.
        /// </summary>
        internal const string CreateShipmentFromConsolidationCommandUri =
            "action://export/exportModule/createConsolidationShipment";

        /// <summary>
        /// The open export ocean shipment command URI.
        /// </summary>
        internal const string OpenExportOceanShipmentCommandUri =
            "action://export/consolidationEditor/openExportOceanShipment";

        /// <summary>
        /// The open export air shipment command URI.
        /// </summary>
        internal const string OpenExportAirShipmentCommandUri =
            "action://export/consolidationEditor/openExportAirShipment";

        /// <summary>
        /// The open shipment command URI.
        /// </summary>
        internal const string OpenShipmentCommandUri = "action://export/shipmentEditor/openShipment";

        /// <summary>
        /// The add existing shipment command URI.
        /// </summary>
        internal const string AddExportAirShipmentCommandUri = "action://export/consolidationEditor/addExportAirShipment";

        /// <summary>
        /// The add existing shipment command URI.
        /// </summary>
        internal const string AddExportOceanShipmentCommandUri =
            "action://export/consolidationEditor/addExportOceanShipment";

        /// <summary>
        /// The remove shipment command URI.
        /// </summary>
        internal const string RemoveExportAirShipmentCommandUri =
            "action://export/consolidationEditor/removeExportAirShipment";

        /// <summary>
        /// The remove shipment command URI.
        /// </summary>
        internal const string RemoveExportOceanShipmentCommandUri =
            "action://export/consolidationEditor/removeExportOceanShipment";

        /// <summary>
        /// The lookup carrier command URI.
        /// </summary>
        internal const string LookupCarrierCommandUri = "action://export/consolidationEditor/lookupCarrier";

        /// <summary>
        /// The lookup origin port command URI.
        /// </summary>
        internal const string LookupOriginPortCommandUri = "action://export/consolidationEditor/lookupOriginPort";

        /// <summary>
        /// The lookup destination port command URI.
        /// </summary>
        internal const string LookupDestinationPortCommandUri =
            "action://export/consolidationEditor/lookupDestinationPort";

        /// <summary>
        /// The view consignee command URI.
        /// </summary>
        internal const string ViewConsigneeCommandUri = "action://export/consolidationEditor/viewConsignee";

        /// <summary>
        /// The view consignor command URI.
        /// </summary>
        internal const string ViewConsignorCommandUri = "action://export/consolidationEditor/viewConsignorCommand";

        /// <summary>
        /// The view consignee command URI.
        /// </summary>
        internal const string ViewExportAirJobConsigneeCommandUri = "action://export/exportAirJob/viewConsignee";

        /// <summary>
        /// The view consignor command URI.
        /// </summary>
        internal const string ViewExportAirJobConsignorCommandUri = "action://export/exportAirJob/viewConsignorCommand";

        /// <summary>
        /// The view Customer command URI.
        /// </summary>
        internal const string ViewExportAirJobCustomerCommandUri = "action://export/exportAirJob/viewCustomerCommand";

        /// <summary>
        /// The lookup origin port command URI.
        /// </summary>
        internal const string LookupExportAirJobOriginPortCommandUri =
            "action://export/exportAirJob/lookupOriginPort";

        /// <summary>
        /// The lookup destination port command URI.
        /// </summary>
        internal const string LookupExportAirJobDestinationPortCommandUri =
            "action://export/exportAirJob/lookuDestinationPort";

        /// <summary>
        /// The view consignee command URI.
        /// </summary>
        internal const string ViewExportOceanJobConsigneeCommandUri = "action://export/exportOceanJob/viewConsignee";

        /// <summary>
        /// The view consignor command URI.
        /// </summary>
        internal const string ViewExportOceanJobConsignorCommandUri =
            "action://export/exportOceanJob/viewConsignorCommand";

        /// <summary>
        /// The view Customer command URI.
        /// </summary>
        internal const string ViewExportOceanJobCustomerCommandUri = "action://export/exportOceanJob/viewCustomerCommand";

        /// <summary>
        /// The lookup origin port command URI for the export ocean job.
        /// </summary>
        internal const string LookupExportOceanJobOriginPortCommandUri =
            "action://export/exportOceanJob/lookupOriginPort";

        /// <summary>
        /// The lookup destination port command URI for the export ocean job.
        /// </summary>
        internal const string LookupExportOceanJobDestinationPortCommandUri =
            "action://export/exportOceanJob/lookuDestinationPort";

        /// <summary>
        /// The create export air shipment from export ocean command.
        /// </summary>
        internal const string CreateLinkedAirJobCommandUri = "action://export/shipmentEditor/createExportAirJob";

        /// <summary>
        /// The create export ocean shipment from export air command.
        /// </summary>
        internal const string CreateLinkedOceanJobCommandUri = "action://export/shipmentEditor/createExportOceanJob";

        /// <summary>
        /// The add existing export air shipment to export ocean shipment command.
        /// </summary>
        internal const string AddExistingExportAirJobCommandUri =
            "action://export/shipmentEditor/addExistingExportAirJob";

        /// <summary>
        /// The add existing export ocean shipment to export air shipment command.
        /// </summary>
        internal const string AddExistingExportOceanJobCommandUri =
            "action://export/shipmentEditor/addExistingExportOceanJob";

        /// <summary>
        /// The unlink between air job and shipment command.
        /// </summary>
        internal const string UnlinkAirJobAndShipmentCommandUri =
            "action://export/shipmentEditor/unlinkAirJobAndShipment";

        /// <summary>
        /// The unlink between ocean job and shipment command.
        /// </summary>
        internal const string UnlinkOceanJobAndShipmentCommandUri =
            "action://export/shipmentEditor/unlinkOceanJobAndShipment";

        /// <summary>
        /// The lookup shed command uri
        /// </summary>
        internal const string LookupShedCommandUri = "action://export/exportModule/lookupShedCommand";

        /// <summary>
        /// The lookup or show consolidation command URI.
        /// </summary>
        internal const string LookupOrShowConsolidationCommandUri = "action://export/shipmentEditor/showConsolidation";

        /// <summary>
        /// The save export air shipment command URI.
        /// </summary>
        internal const string SaveExportAirShipmentCommandUri = "action://export/shipmentEditor/saveExportAirShipment";

        /// <summary>
        /// The save export ocean shipment command URI.
        /// </summary>
        internal const string SaveExportOceanShipmentCommandUri = "action://export/shipmentEditor/saveExportOceanShipment";

        /// <summary>
        /// The delete ocean export shipment command URI.
        /// </summary>
        internal const string DeleteExportOceanShipmentCommandUri =
            "action://export/shipmentEditor/deleteExportOceanShipment";

        /// <summary>
        /// The delete air export shipment command URI.
        /// </summary>
        internal const string DeleteExportAirShipmentCommandUri =
            "action://export/shipmentEditor/deleteExportAirShipment";

        /// <summary>
        /// The accept goods command URI.
        /// </summary>

        internal const string AcceptGoodsArrivalLocationCommandUri = "action://export/dep/acceptGoodsLocation";

        /// <summary>
        /// The new job command URI.
        /// </summary>
        internal const string NewJobCommandUri = "action://export/exportModule/newJob";

        /// <summary>
        /// The can arrive goods in dep command URI.
        /// </summary>
        internal const string CanArriveGoodsInDepCommandUri = "action://dep/exportJob/arriveGoods";

        /// <summary>
        /// The can retransmit goods arrival command URI
        /// </summary>
        internal const string CanRetransmitGoodsArrivalInDepCommandUri = "action://dep/exportJob/retransmitArrival";

        /// <summary>
        /// The can withdraw goods command URI
        /// </summary>
        internal const string CanWithdrawGoodsFromDepCommanduri = "action://dep/exportJob/withdrawGoods";

        /// <summary>
        /// The can Remove Dep Task From Job command URI
        /// </summary>
        internal const string CanRemoveDepTaskFromJobCommandUri = "action://dep/exportJob/removeDepTask";

        /// <summary>
        /// The lookup transport nationality command URI.
        /// </summary>
        internal const string LookupTransportNationalityCommandUri =
            "action://export/consolidationEditor/lookupTransportNationality";

        /// <summary>
        /// The finalise export air shipment command URI.
        /// </summary>
        internal const string FinaliseExportAirShipmentCommandUri =
            "action://export/shipment/finaliseExportAirShipment";

        /// <summary>
        /// The finalise export ocean shipment command URI.
        /// </summary>
        internal const string FinaliseExportOceanShipmentCommandUri =
            "action://export/shipment/finaliseExportOceanShipment";

        /// <summary>
        /// The print shipment command URI.
        /// </summary>
        internal const string PrintShipmentAdsCommandUri =
            "action://export/shipmentEditor/printShipmentAds";

        /// <summary>
        /// The send air waybill command UROI
        /// </summary>
        internal const string SendFhlUri = "action://export/send/fhl";

        /// <summary>
        /// The set export fallback status command URI
        /// </summary>
        internal const string SetAirExportFallbackStatusCommandUri = "action://ccsuk/fallback/staus";

        /// <summary>
        /// The create airway bill command URI
        /// </summary>
        internal const string CreateAirwayBill = "action://export/createAirWaybill";

        /// <summary>
        /// The create CSD command URI.
        /// </summary>
        internal const string CreateCsdActionUri = "action://export/createCsd";

        /// <summary>
        /// The open ocean export documentation URI.
        /// </summary>
        internal const string OpenOceanExportDocumentationCommandUri = "action://export/createOceanDocument";

        #endregion
    }
}
