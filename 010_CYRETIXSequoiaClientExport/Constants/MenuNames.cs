namespace CYRETIX.Sequoia.Client.Export.Constants
{
    using CYRETIX.Sequoia.Client.Interface.Constants;

    /// <summary>
    /// Same as <see cref="CYRETIX.Sequoia.Client.Interface.Constants.MenuNames"/>.
    /// </summary>
    internal class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
    {
        #region Constants and Fields

        /// <summary>
        /// Holds the the name of the menu served by plugin - shipmentMenuPlugin
        /// </summary>
        internal const string NewShipmentMenu = "subMenu://shipmentMenu";

        /// <summary>
        /// Holds the the name of the menu serving the import 'file/new/consignment'
        /// </summary>
        internal const string ExternalNewShipmentMenu = "subMenu://external/shipmentMenu";

        /// <summary>
        /// holds the context menu for the dep navigation tree
        /// </summary>
        internal const string DepNavigationContextMenu = "popupMenu://depNavigationMenu";

        /// <summary>
        /// Holds the Popup menu for the Export navigation tab.
        /// </summary>
        internal const string ExportsNavigationContextMenu = "popupMenu://exportsNavigationMenu";

        #endregion
    }
}
