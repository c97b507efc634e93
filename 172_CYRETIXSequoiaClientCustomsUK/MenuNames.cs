/*
 * Adds UK customs menu identifiers to the base menu-name constants, which stay reachable through
 * this class because it inherits them.
 */
using BaseMenuNames = CYRETIX.Sequoia.Client.Interface.Constants.MenuNames;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    internal class MenuNames : BaseMenuNames
    {
        internal const string UKCustomsNavigationName = "popupMenu://ukCustomsNavigationMenu";
        internal const string UKImportDeclarationItemsGridContextMenu = "contextMenu://ukImportDeclarationItemsMenu";
        internal const string UKCustomsMainMenuName = "subMenu://customsMenu";
        internal const string FindDeclarationMenuName = "subMenu://findMenu";
    }
}
