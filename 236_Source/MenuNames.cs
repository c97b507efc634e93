namespace CYRETIX.Sequoia.Client.Crm
{
    /// <summary>
    /// The valid menu names.
    /// </summary>
    internal class MenuNames : Interface.Constants.MenuNames
    {
        /// <summary>
        /// The new crm sub menu.
        /// </summary>
        internal const string NewCrmMenu = "subMenu://newCrmMenu";

        /// <summary>
        /// The Crm portal navigation item
        /// </summary>
        internal const string CrmNavigationName = "popupMenu://crmNavigationMenu";

        /// <summary>
        /// The print context menu key.
        /// </summary>
        internal const string PrintContextMenu = "contextMenu://crmPrintContextMenu";

        /// <summary>
        /// The preview context menu key.
        /// </summary>
        internal const string PreviewContextMenu = "contextMenu://crmPreviewContextMenu";

        /// <summary>
        /// The context menu for main account list grid.
        /// </summary>
        internal const string MainAccountListContextMenuUri = "contextMenu://crmAccountMainListContextMenu";

        /// <summary>
        /// The context menu for main contact list grid.
        /// </summary>
        internal const string MainContactListContextMenuUri = "contextMenu://crmContactMainListContextMenu";

        /// <summary>
        /// The context menu for account address list grid.
        /// </summary>
        internal const string AccountAddressListContextMenuUri = "contextMenu://crmAccountAddressListContextMenu";
    }
}
