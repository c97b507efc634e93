/*
 * Extends the shared menu names with this module's menu URIs, whose scheme marks their kind:
 * popupMenu, contextMenu, subMenu or bar. As constants, changes need every caller rebuilt.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class MenuNames : Interface.Constants.MenuNames
    {
        internal const string NavigationContextMenuUri = @"popupMenu://torroVikNavigationMenu";
        /// <summary>
        /// The text message grid sets this same string as a literal, so a change here does not
        /// carry over to it.
        /// </summary>
        internal const string TextMessageContextMenuUri = @"contextMenu://ccsukMessageContextMenu";
        internal const string TorroVikMenu = @"subMenu://torroVikMenu";
        internal const string TorroVikToolbar = @"bar://torroVikToolbar";
        internal const string QuerySubMenu = @"subMenu://queryMenu";
        internal const string TorroVikNewMenu = @"subMenu://newCcsukMenu";
        internal const string CcsukPrearrivalHousesContextMenuUri = @"contextMenu://ccsukPrearrivalHousesContextMenu";
        internal const string NewShipmentJobMenu = @"subMenu://newShipmentJobMenu";
        internal const string NewShipmentMenu = @"subMenu://shipmentMenu";
        internal const string ExternalNewShipmentMenu = @"subMenu://external/shipmentMenu";
    }
}
