using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;

namespace CYRETIX.Sequoia.Client.Erts
{
    // ReSharper disable InconsistentNaming
    internal class PrivilegeActionCommandNames : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        #region ActionName

        internal const string DeleteConsignmentName = "DeleteConsignment";
        internal const string SplitConsignmentName = "SplitConsignment";
        internal const string OpenErtsConsignmentName = "OpenErtsConsignment";
        /// <summary>
        /// This value keeps the "Name" suffix, unlike the consignment action next to it, so compare
        /// against it exactly as written.
        /// </summary>
        internal const string OpenErtsConsolidationName = "OpenErtsConsolidationName";
        internal const string ReceiveGoodsName = "ReceiveGoods";
        internal const string ReceiveMultipleGoodsName = "ReceiveMultipleGoods";
        internal const string DeleteSelectedReceiptName = "DeleteSelectedReceipt";
        internal const string ArrivePrearrival = "ArrivePrearrival";
        internal const string InterShedRemoval = "InterShedRemoval";
        internal const string InterAirportRemoval = "InterAirportRemoval";
        internal const string TranshipmentRemoval = "TranshipmentRemoval";
        internal const string OpenDeclaration = "OpenDeclaration";
        internal const string PartDeliverGoodsName = "PartDeliverGoods";
        /// <summary>
        /// "DeliverAll", "PartDeliverGoods" and "DeliverGoods" are three distinct action names, so
        /// a check for one does not match the others.
        /// </summary>
        internal const string DeliverAllGoodsname = "DeliverAll";
        internal const string NewReceiptName = "NewReceipt";
        internal const string OpenReceiptName = "OpenReceipt";
        internal const string NewReleaseNoteName = "NewReleaseNote";
        internal const string DeliverGoodsName = "DeliverGoods";
        internal const string UnidentifiedFreight = "UnidentifiedFreight";
        /// <summary>
        /// The value spells FSN in capitals ("ResendFSN") while the constant's name does not.
        /// </summary>
        internal const string ResendFsn = "ResendFSN";

        #endregion

        #region ActionUri

        // All QUANEBEX Rider Action Uri's start with the word 'erts'

        // These are for QUANEBEX Consignment and Goodsin/Out Riders.  These are defined here since the Master and Base Rider need them.

        internal const string CreateConsignmentActionUri = "action://erts/ertsEditor/createConsignment";
        /// <summary>
        /// The ertsEditor URIs cover create, send, save, delete and amend for consignments, with
        /// house, split and pre-arrival variants, plus lookups for agent, origin, destination and
        /// carrier.
        /// </summary>
        internal const string SendConsignmentActionUri = "action://erts/ertsEditor/sendConsignment";
        internal const string SaveConsignmentActionUri = "action://erts/ertsEditor/saveConsignment";
        internal const string DeleteConsignmentActionUri = "action://erts/ertsEditor/deleteConsignment";
        internal const string DeleteHouseConsignmentActionUri = "action://erts/ertsEditor/deleteHouseConsignment";
        internal const string DeleteSplitConsignmentActionUri = "action://erts/ertsEditor/deleteSplitConsignment";
        internal const string AmendConsignmentActionUri = "action://erts/ertsEditor/amendConsignment";
        internal const string LookupNominatedAgentActionUri = "action://erts/ertsEditor/lookupAgent";
        internal const string LookupOriginActionUri = "action://erts/ertsEditor/lookupOrigin";
        internal const string LookupDestinationActionUri = "action://erts/ertsEditor/lookupDestination";
        internal const string LookupCarrierActionUri = "action://erts/ertsEditor/lookupCarrier";
        internal const string CreatePreArrivalConsignmentActionUri = "action://erts/ertsEditor/createPreArrivalConsignment";
        internal const string ArrivePreArrivalConsignmentActionUri = "action://erts/ertsEditor/arrivePreArrivalConsignment";
        internal const string SendPreArrivalConsignmentActionUri = "action://erts/ertsEditor/sendPreArrivalConsignment";
        internal const string DeletePreArrivalConsignmentActionUri = "action://erts/ertsEditor/deletePreArrivalConsignment";
        internal const string CreateHouseConsignmentActionUri = "action://erts/ertsEditor/createHouseConsignment";
        internal const string CreateSplitConsignmentActionUri = "action://erts/ertsEditor/createSplitConsignment";
        internal const string DeliverGoodsActionUri = "action://erts/goodsOut/deliverGoods";
        internal const string AmendDeliveryDetailsActionUri = "action://erts/goodsOut/amendDeliveryDetails";
        internal const string ReceiveGoodsActionUri = "action://erts/goodsIn/receiveGoods";
        internal const string PrintGoodsOnHandActionUri = "action://erts/goodsIn/printGoodsOnHand";
        /// <summary>
        /// The value ends in "amendReceivedGoods", although the constant's name speaks of a goods
        /// receipt.
        /// </summary>
        internal const string AmendGoodsReceiptActionUri = "action://erts/goodsIn/amendReceivedGoods";
        internal const string DeleteGoodsReceiptActionUri = "action://erts/goodsIn/deleteGoodsReceipt";
        internal const string PrintReceiptSummaryActionUri = "action://erts/goodsIn/printReceiptSummary";
        /// <summary>
        /// The release note print, create and delete URIs sit under the goodsIn segment, not
        /// goodsOut.
        /// </summary>
        internal const string PrintReleaseNoteActionUri = "action://erts/goodsIn/printReleaseNote";
        internal const string CreateReleaseNoteActionUri = "action://erts/goodsIn/createReleaseNote";
        internal const string DeleteReleaseNoteActionUri = "action://erts/goodsIn/deleteReleaseNote";


        // All managers of the QUANEBEX Module may re-transmit an FSN
        internal const string RetransmitFsnActionUri = "action://erts/ertsModule/retransmitFsn";

        // These are for QUANEBEX Removals
        internal const string CreateInterShedRemovalActionUri = "action://erts/removal/createInterShedRemoval";
        /// <summary>
        /// This class declares removal URIs only for inter-shed creation and the shed lookup; the
        /// inter-airport and transhipment entries exist here only as action names.
        /// </summary>
        internal const string LookupRemovalShedActionUri = "action://erts/removal/lookupRemovalShed";

        // AirlineFallback
        internal const string AirlineFallbackSendFrxDeletionMessageActionUri = "action://airlineFallback/SendFrxDeletionMessage";

        // Finalise
        internal const string FinaliseErtsRecordActionUri = "action://erts/ertsEditor/finaliseConsignment";

        #endregion
    }
    // ReSharper restore InconsistentNaming
}
