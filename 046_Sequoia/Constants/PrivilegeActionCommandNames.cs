namespace CYRETIX.Sequoia.Client.Core.Constants
{
    /// <summary>
    /// Deriving from the infrastructure class lets code reach both the inherited and the added
    /// names through this one type.
    /// </summary>
    internal class PrivilegeActionCommandNames : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        /// <summary>
        /// Each entity block follows the same order: new, open, save, delete, then show list, with
        /// the entity name in camel case after the verb.
        /// </summary>
        internal const string NewAirCarrier = "command://newAirCarrier";
        internal const string OpenAirCarrier = "command://openAirCarrier";
        internal const string SaveAirCarrier = "command://saveAirCarrier";
        internal const string DeleteAirCarrier = "command://deleteAirCarrier";
        internal const string ShowAirCarrierList = "command://showAirCarrierList";

        internal const string NewUnLocation = "command://newUnLocation";
        internal const string OpenUnLocation = "command://openUnLocation";
        internal const string SaveUnLocation = "command://saveUnLocation";
        internal const string DeleteUnLocation = "command://deleteUnLocation";
        internal const string ShowUnLocationList = "command://showUnLocationList";

        internal const string NewEuCustomsOffice = "command://newEuCustomsOffice";
        internal const string OpenEuCustomsOffice = "command://openEuCustomsOffice";
        internal const string SaveEuCustomsOffice = "command://saveEuCustomsOffice";
        internal const string DeleteEuCustomsOffice = "command://deleteEuCustomsOffice";
        internal const string ShowEuCustomsOfficeList = "command://showEuCustomsOfficeList";

        internal const string NewOceanCarrier = "command://newOceanCarrier";
        internal const string OpenOceanCarrier = "command://openOceanCarrier";
        internal const string SaveOceanCarrier = "command://saveOceanCarrier";
        internal const string DeleteOceanCarrier = "command://deleteOceanCarrier";
        internal const string ShowOceanCarrierList = "command://showOceanCarrierList";

        internal const string NewCountry = "command://newCountry";
        internal const string OpenCountry = "command://openCountry";
        internal const string SaveCountry = "command://saveCountry";
        internal const string DeleteCountry = "command://deleteCountry";
        internal const string ShowCountryList = "command://showCountryList";

        internal const string NewWarehousePremises = "command://newWarehousePremises";
        internal const string OpenWarehousePremises = "command://openWarehousePremises";
        internal const string SaveWarehousePremises = "command://saveWarehousePremises";
        internal const string DeleteWarehousePremises = "command://deleteWarehousePremises";
        internal const string ShowWarehousePremisesList = "command://showWarehousePremisesList";

        internal const string NewErtsShed = "command://newErtsShed";
        internal const string OpenErtsShed = "command://openErtsShed";
        internal const string SaveErtsShed = "command://saveErtsShed";
        internal const string DeleteErtsShed = "command://deleteErtsShed";
        /// <summary>
        /// The member name says Sheds but the URI text says Shed, so code that builds or compares
        /// this URI by hand must use the singular form.
        /// </summary>
        internal const string ShowErtsShedsList = "command://showErtsShedList";

        internal const string NewAgent = "command://newAgent";
        internal const string OpenAgent = "command://openAgent";
        internal const string SaveAgent = "command://saveAgent";
        internal const string DeleteAgent = "command://deleteAgent";
        internal const string ShowAgentList = "command://showAgentList";

        internal const string NewQuasalixSupervisingOffice = "command://newQuasalixSupervisingOffice";
        internal const string OpenQuasalixSupervisingOffice = "command://openQuasalixSupervisingOffice";
        internal const string SaveQuasalixSupervisingOffice = "command://saveQuasalixSupervisingOffice";
        internal const string DeleteQuasalixSupervisingOffice = "command://deleteQuasalixSupervisingOffice";
        internal const string ShowQuasalixSupervisingOfficeList = "command://showQuasalixSupervisingOfficeList";

        /// <summary>
        /// Opening a shipment is routed through the consolidation editor path, not the shipment
        /// editor, so these two sit with the consolidation editor actions.
        /// </summary>
        internal const string OpenExportOceanShipmentCommandUri = "action://export/consolidationEditor/openExportOceanShipment";
        internal const string OpenExportAirShipmentCommandUri = "action://export/consolidationEditor/openExportAirShipment";

        internal const string DeleteExportAirShipmentCommandUri = "action://export/shipmentEditor/deleteExportAirShipment";
        internal const string DeleteExportOceanShipmentCommandUri = "action://export/shipmentEditor/deleteExportOceanShipment";
        /// <summary>
        /// The URIs end in createExportAirJob and createExportOceanJob, which differ from the
        /// CreateLinked member names, so refer to them through the constants rather than retyped
        /// strings.
        /// </summary>
        internal const string CreateLinkedAirJobCommandUri = "action://export/shipmentEditor/createExportAirJob";
        internal const string CreateLinkedOceanJobCommandUri = "action://export/shipmentEditor/createExportOceanJob";
        internal const string CreateConsolidationCommandUri = "action://export/exportModule/createConsolidation";
        internal const string SaveConsolidationCommandUri = "action://export/consolidationEditor/saveConsolidation";
        internal const string DeleteConsolidationCommandUri = "action://export/consolidationEditor/deleteConsolidation";
        
        /// <summary>
        /// Consolidation finalising is split by mode into ocean and air URIs, while printing the
        /// ADS for a consolidation has a single URI.
        /// </summary>
        internal const string FinaliseOceanConsolidationCommandUri = "action://export/consolidationEditor/finaliseExportOceanConsolidation";
        internal const string FinaliseAirConsolidationCommandUri = "action://export/consolidationEditor/finaliseExportAirConsolidation";
        internal const string PrintAdsConsolidationCommandUri = "action://export/consolidationEditor/printAdsConsolidation";

        internal const string OpenAirConsolidationCommandUri = "action://export/exportModule/openAirConsolidation";
        internal const string OpenOceanExportConsolidationCommandUri = "action://export/exportModule/openOceanConsolidation";
        /// <summary>
        /// This path has no module or editor segment, unlike the consolidation actions above it.
        /// </summary>
        internal const string OpenOceanExportDocumentationCommandUri =
            "action://export/createOceanDocument";

        /// <summary>
        /// Unlike every other member, these two are short keys with no scheme or path.
        /// </summary>
        internal const string ExportAirRoleKey = "EA"; 
        internal const string ExportOceanRoleKey = "EO";

        internal const string CreateConsolidationTypeCommandUri = "action://export/exportModule.createConsolidationFromType";

        /// <summary>
        /// The ocean and air shipment groups mirror each other for create, save, add existing job,
        /// unlink and finalise; the print URI has no air counterpart here.
        /// </summary>
        internal const string CreateExportOceanShipmentCommandUri = "action://export/exportModule/createExportOceanShipment";
        internal const string SaveExportOceanShipmentCommandUri = "action://export/shipmentEditor/saveExportOceanShipment";
        internal const string AddExistingExportOceanJobCommandUri = "action://export/shipmentEditor/addExistingExportOceanJob";
        internal const string UnlinkOceanJobAndShipmentCommandUri = "action://export/shipmentEditor/unlinkOceanJobAndShipment";
        /// <summary>
        /// Finalising uses the export/shipment path rather than export/shipmentEditor, and the air
        /// version below does the same.
        /// </summary>
        internal const string FinaliseExportOceanShipmentCommandUri = "action://export/shipment/finaliseExportOceanShipment";
        internal const string PrintShipmentAdsCommandUri = "action://export/shipmentEditor/printShipmentAds";

        internal const string CreateExportAirShipmentCommandUri = "action://export/exportModule/createExportAirShipment";
        internal const string SaveExportAirShipmentCommandUri = "action://export/shipmentEditor/saveExportAirShipment";
        internal const string AddExistingExportAirJobCommandUri = "action://export/shipmentEditor/addExistingExportAirJob";
        internal const string UnlinkAirJobAndShipmentCommandUri = "action://export/shipmentEditor/unlinkAirJobAndShipment";
        internal const string FinaliseExportAirShipmentCommandUri = "action://export/shipment/finaliseExportAirShipment";

        internal const string SendFhlUri = "action://export/send/fhl";
        internal const string CreateAirwayBill = "action://export/createAirWaybill";

        internal const string CreateCsdActionUri = "action://export/createCsd";

        //Consolidation Editor
        internal const string LookupDestinationPortCommandUri = "action://export/consolidationEditor/lookupDestinationPort";

        //Export Module
        internal const string LookupShedCommandUri = "action://export/exportModule/lookupShedCommand";

        /// <summary>
        /// Its path places it in the consolidation editor, like the destination port lookup, not in
        /// the export module.
        /// </summary>
        internal const string LookupTransportNationalityCommandUri = "action://export/consolidationEditor/lookupTransportNationality";

        //Shipment Editor
        internal const string LookupOrShowConsolidationCommandUri = "action://export/shipmentEditor/showConsolidation";

        //Safety and security
        internal const string CreateIcsDeclaration = "action://safetyandsecurity/ics2/declaration/create";
    }
}
