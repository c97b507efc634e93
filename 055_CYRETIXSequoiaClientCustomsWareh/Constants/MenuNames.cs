/*
 * Adds the customs warehousing navigation popup menu and New submenu names to the menu names
 * inherited from the shared interface constants.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.Constants
{
    internal class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
    {
        internal const string CustomsWarehousingNavigationName = "popupMenu://customsWarehousingNavigationMenu";
        internal const string CustomsWarehousingNewMenu = "subMenu://newCustomsWarehousingMenu";
    }
}
