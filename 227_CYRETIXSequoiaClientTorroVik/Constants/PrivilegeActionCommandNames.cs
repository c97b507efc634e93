using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class PrivilegeActionCommandNames : Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        internal const string QueryCommDbCommand = @"command://queryCommDb";
        internal const string QueryCarrierCommand = @"command://queryCarrier";
        internal const string NewTextMessageCommand = @"command://newTextMessage";
        internal const string NewTranshipmentCommand = @"command://newTranshipment";
        internal const string NewInterAirportCommand = @"command://newInterAirport";
        internal const string NewAgentPrearrivalCommand = @"command://newAgentPrearrival";
        internal const string DeletePrearrivalCommand = @"command://deleteAgentPrearrival";
        internal const string DeleteConsignmentCommand = @"command://deleteAgentInventory";
        internal const string CreateOceanImportShipment = @"command://create//shipment//import//ocean";

        /// <summary>
        /// The only action key under the jobs area; the others sit under imports, export or
        /// declaration.
        /// </summary>
        internal const string OpenImportAirJobActionUri = "action://jobs/jobModule/openImportAirJob";

        /// <summary>
        /// Consignment actions under the ccsukModule path; RenominateConsignmentActionUri further
        /// down shares this prefix.
        /// </summary>
        internal const string OpenConsignmentActionUri = @"action://imports/ccsukModule/openConsignment";
        internal const string DeleteConsignmentActionUri = @"action://imports/ccsukModule/deleteConsignment";
        internal const string PrintConsignmentReportActionUri = @"action://imports/ccsukModule/printConsignmentReport";
        internal const string QueryCcsukActionUri = @"action://imports/ccsukModule/queryCcsuk";
        internal const string QueryAirlineActionUri = @"action://imports/ccsukModule/queryAirline";

        /// <summary>
        /// Text message editor actions, from creating and opening to sending and recipient lookup.
        /// </summary>
        internal const string CreateTextMessageActionUri = @"action://imports/textMessageEditor/createTextMessage";
        internal const string OpenTextMessageActionUri = @"action://imports/textMessageEditor/openTextMessage";
        internal const string DeleteTextMessageActionUri = @"action://imports/textMessageEditor/deleteTextMessage";
        internal const string PrintTextMessageActionUri = @"action://imports/textMessageEditor/printTextMessage";
        internal const string SendTextMessageActionUri = @"action://imports/textMessageEditor/sendTextMessage";
        internal const string LookupTextMessageRecipientActionUri = @"action://imports/textMessageEditor/lookupRecipient";

        /// <summary>
        /// Pre-arrival editor actions, including adding and removing houses and looking up the
        /// airport and shed.
        /// </summary>
        internal const string CreatePreArrivalActionUri = @"action://imports/preArrivalEditor/createPreArrival";
        internal const string SendPreArrivalActionUri = @"action://imports/preArrivalEditor/sendPreArrival";
        internal const string AddPreArrivalHouseActionUri = @"action://imports/preArrivalEditor/addHouse";
        internal const string RemovePreArrivalHouseActionUri = @"action://imports/preArrivalEditor/removeHouse";
        internal const string LookupPreArrivalPortActionUri = @"action://imports/preArrivalEditor/lookupAirPort";
        internal const string LookupPreArrivalShedActionUri = @"action://imports/preArrivalEditor/lookupShed";

        /// <summary>
        /// Sits under removalsEditor, apart from the transhipment and inter-airport editor paths
        /// below.
        /// </summary>
        internal const string PrintC1ReportActionUri = @"action://imports/removalsEditor/printC1Report";

        /// <summary>
        /// The send actions end in the short codes tsr and iar rather than full words.
        /// </summary>
        internal const string SendTranshipmentRemovalActionUri = @"action://imports/transhipmentEditor/sendTsr";
        internal const string SendInterAirportRemovalActionUri = @"action://imports/interAirportRemovalEditor/sendIar";

        /// <summary>
        /// Lookup actions for the transhipment editor, one per field: destination port and country,
        /// onward carrier, shipment port and currency.
        /// </summary>
        internal const string LookupTranshipmentDestinationPortActionUri = @"action://imports/transhipmentEditor/lookupDestinationPort";
        internal const string LookupTranshipmentDestinationCountryActionUri = @"action://imports/transhipmentEditor/lookupDestinationCountry";
        internal const string LookupTranshipmentOnwardCarrierActionUri = @"action://imports/transhipmentEditor/lookupOnwardCarrier";
        internal const string LookupTranshipmentShipmentPortActionUri = @"action://imports/transhipmentEditor/lookupShipmentPort";
        internal const string LookupTranshipmentCurrencyActionUri = @"action://imports/transhipmentEditor/lookupCurrency";

        /// <summary>
        /// Lookup actions for the inter-airport removal editor: shed, carrier and port.
        /// </summary>
        internal const string LookupInterAirportRemovalShedActionUri = @"action://imports/interAirportRemovalEditor/lookupShed";
        internal const string LookupInterAirportRemovalCarrierActionUri = @"action://imports/interAirportRemovalEditor/lookupCarrier";
        internal const string LookupInterAirportRemovalPortActionUri = @"action://imports/interAirportRemovalEditor/lookupPort";

        /// <summary>
        /// Renomination starts from ccsukModule, while sending and agent lookup belong to
        /// requestRenominationEditor.
        /// </summary>
        internal const string RenominateConsignmentActionUri = @"action://imports/ccsukModule/renominateConsignment";
        internal const string SendRenominationRequestActionUri = @"action://imports/requestRenominationEditor/sendRenomination";
        internal const string LookupRenominationAgentActionUri = @"action://imports/requestRenominationEditor/lookupAgent";

        /// <summary>
        /// Holds exactly the value of CreateImportOceanShipmentCommandUri further down, so both
        /// members name one action.
        /// </summary>
        internal const string CreateOceanImportShipmentActionUri = @"action://imports/shipmentEditor/createOceanImportShipment";
        /// <summary>
        /// Lookups use an oceanShipmentEditor path, while the create action above uses
        /// shipmentEditor.
        /// </summary>
        internal const string LookupOceanImportShipmentCarrierActionUri = @"action://imports/oceanShipmentEditor/lookupCarrier";

        internal const string LookupOceanImportShipmentOriginPortActionUri = @"action://imports/oceanShipmentEditor/lookupOriginPort";

        internal const string LookupOceanImportShipmentDestinationPortActionUri = @"action://imports/oceanShipmentEditor/lookupDestinationPort";
        internal const string LookupOceanImportShipmentParentConsolidationActionUri = @"action://imports/oceanShipmentEditor/lookupParentConsolidation";

        internal const string CreateImportOceanShipmentCommandUri = @"action://imports/shipmentEditor/createOceanImportShipment";

        internal const string OpenExportOceanShipmentCommandUri = @"action://export/consolidationEditor/openExportOceanShipment";
        internal const string RemoveExportOceanShipmentCommandUri = @"action://export/consolidationEditor/removeExportOceanShipment";
        internal const string AddExportOceanShipmentCommandUri = @"action://export/consolidationEditor/addExportOceanShipment";
        
        internal const string LookupOriginPortCommandUri = @"action://export/consolidationEditor/lookupOriginPort";
        internal const string LookupDestinationPortCommandUri = @"action://export/consolidationEditor/lookupDestinationPort";
        internal const string ViewConsigneeCommandUri = @"action://export/consolidationEditor/viewConsignee";
        internal const string ViewConsignorCommandUri = @"action://export/consolidationEditor/viewConsignorCommand";
        /// <summary>
        /// Creating a shipment, showing the create-consolidation dialog and opening a consolidation
        /// sit under exportModule; the rest stay under consolidationEditor.
        /// </summary>
        internal const string CreateExportOceanShipmentCommandUri = @"action://export/exportModule/createExportOceanShipment";
        internal const string LookupCarrierCommandUri = @"action://export/consolidationEditor/lookupCarrier";
        internal const string CreateConsolidationDialogCommandUri = @"action://export/exportModule/showCreateConsolidationDialog";
        internal const string DeleteConsolidationCommandUri = @"action://export/consolidationEditor/deleteConsolidation";
        internal const string OpenOceanExportConsolidationCommandUri = @"action://export/exportModule/openOceanConsolidation";

        /// <summary>
        /// Deleting an export ocean shipment sits under shipmentEditor, not consolidationEditor.
        /// </summary>
        internal const string DeleteExportOceanShipmentCommandUri = @"action://export/shipmentEditor/deleteExportOceanShipment";

        /// <summary>
        /// The member says linked ocean job, but the value path ends in createExportOceanJob under
        /// shipmentEditor.
        /// </summary>
        internal const string CreateLinkedOceanJobCommandUri = @"action://export/shipmentEditor/createExportOceanJob";

        //---------------Declaration Amendment
        internal const string AmendDeclarationUri = @"action://declaration/uk/amend";
    }
}
