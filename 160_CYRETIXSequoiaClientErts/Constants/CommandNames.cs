/*
 * Defines the module's command URI strings, grouped into consignment, receipt, delivery,
 * declaration and release note, and miscellaneous entries. The class derives from the shared
 * CommandNames class, so the base class's constants can also be reached through this type's name.
 * Because the members are internal consts, their values are compiled into the code that uses them
 * in this assembly. The string value, not the constant's name, is what a command lookup matches.
 * Some values differ in spelling from their names, so copy the string exactly.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Erts.Constants
{
    /// <summary>
    /// Accessible within this assembly only, but the base class's public constants stay reachable
    /// as CommandNames members here.
    /// </summary>
    class CommandNames : Interface.Constants.CommandNames
    {
        /// <summary>
        /// Ets Consignment
        /// </summary>
        internal const string NewBasicConsignment = "command://newBasicConsignment";
        internal const string NewConsolidationConsignment = "command://newConsolidationConsignment";
        internal const string NewPrearrialBasic = "command://newPrearrialBasic";
        internal const string NewPrearrivalConsolidation = "command://newPrearrivalConsolidation";
        internal const string NewUfoConsignment = "command://newUfoConsignment";
        internal const string SplitConsignment = "command://splitConsignment";
        internal const string ArrivePrearrival = "command://arrivePrearrival";
        internal const string InterShedRemoval = "command://interShedRemoval";
        internal const string InterAirportRemoval = "command://interAirportRemoval";
        internal const string TranshipmentRemoval = "command://transhipmentRemoval";
        internal const string OpenConsignment = "command://openConsignment";
        /// <summary>
        /// The value reads "GoodOnHand", not "GoodsOnHand" as in the constant's name.
        /// </summary>
        internal const string OpenConsignmentFromGoodsOnHand = "command://openConsignmentFromGoodOnHand";
        internal const string OpenConsolidation = "command://openConsolidation";

        /// <summary>
        /// Ets Receipt
        /// </summary>
        internal const string Receive = "command://receive";
        internal const string ReceiveMenu = "command://receiveMenu";
        internal const string ReceiveToolbar = "command://receiveToolbar";
        internal const string ReceiveConsolidation = "command://receiveConsolidation";
        internal const string ReceiveGoods = "command://receiveGoods";
        internal const string DeleteReceipt = "command://deleteReceipt";

        /// <summary>
        ///  Ets Delivery
        /// </summary>
        internal const string DeliverAll = "command://deliverAll";
        internal const string PartDeliver = "command://partDeliver";

        /// <summary>
        /// Ets Declaration and Release Note
        /// </summary>
        internal const string OpenDeclaration = "command://openDeclaration";
        internal const string NewReceipt = "command://newReceipt";
        internal const string OpenReceipt = "command://openReceipt";
        internal const string NewReleaseNote = "command://newReleaseNote";

        /// <summary>
        /// Ets Miscellaneous
        /// </summary>
        internal const string UnidentifiedFreight = "command://unidentifiedFreight";
        internal const string ResendFsn = "command://resendFsn";


        /// <summary>
        /// The value is spelled "deliverConsgnments", which is the exact string a match must use.
        /// </summary>
        internal const string DeliverConsignments = "command://deliverConsgnments";
    }
}
