/*
 * Extends the shared menu name constants with this module's menus, toolbar and context menus. Each
 * is a URI string whose scheme gives its kind: subMenu, contextMenu, popupMenu or bar. Because
 * this class derives from the shared class, names declared on the base stay reachable through it.
 * A const declared here with the same name as a base member hides that member.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Erts
{
    // ReSharper disable InconsistentNaming
    internal class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
    {
        internal const string NewErtsMenu = "subMenu://newErtsMenu";
        internal const string ConsolidationGridContextMenu = "contextMenu://consolidationGridContextMenu";
        internal const string ErtsGoodsOnHandListContextMenu = "contextMenu://ertsGoodOnHandListContextMenu";
        internal const string ReceiptListContextMenu = "contextMenu://receiptListContextMenu";
        internal const string NewItemContextMenu = "contextMenu://newItemContextMenu";
        /// <summary>
        /// The two inventory list entries carry "ContextMenu" in their names but use the subMenu
        /// scheme; they are the receive and deliver submenus.
        /// </summary>
        internal const string InventoryListReceiptContextMenu = "subMenu://receiveContextSubmenu";
        internal const string InventoryListDeliverContextMenu = "subMenu://deliverContextSubmenu";
        internal const string CcsukDeclarationContextMenu = "subMenu://ccsukDeclarationContextMenu";
        internal const string GoodsOnHandContextMenu = "contextMenu://goodsOnHand";
        internal const string ReceiptSummaryContextMenu = "contextMenu://receiptSummary";
        internal const string ReleaseNoteSummaryContextMenu = "contextMenu://releaseNoteSummary";
        internal const string DeliverySummaryContextMenu = "contextMenu://deliverySummary";
        internal const string PrearrivalConsolidationGridContextMenu = "contextMenu://prearrivalConsolidationGridContextMenu";
        internal const string ErtsNavigationContextMenu = "popupMenu://ertsNavigationMenu";
        internal const string ErtsToolbar = "bar://ertsToolbar";
        internal const string ErtsMenu = "subMenu://ertsMenu";
    }
    // ReSharper restore InconsistentNaming
}
