namespace CYRETIX.Sequoia.Client.Job.Constants
{
    /// <summary>
    /// All menu item names.
    /// </summary>
    internal class MenuNames : Interface.Constants.MenuNames
    {
        /// <summary>
        /// The new job menu
        /// </summary>
        internal const string NewJobMenu = "subMenu://newJobMenu";

        /// <summary>
        /// The job menu
        /// </summary>
        internal const string JobMenu = "subMenu://jobMenu";

        /// <summary>
        /// The job navigation context menu
        /// </summary>
        internal const string JobNavigationContextMenu = "popupMenu://jobNavigationMenu";

        /// <summary>
        /// The new shipment job menu
        /// </summary>
        internal const string NewShipmentJobMenu = "subMenu://newShipmentJobMenu";

        /// <summary>
        /// The new shipment menu
        /// </summary>
        internal const string NewShipmentMenu = "subMenu://shipmentMenu";

        /// <summary>
        /// The context menu for the find job list grid.
        /// </summary>
        internal const string FindJobListGridContextMenu = "contextMenu://FindJobListcontextMenu";
    }
}
