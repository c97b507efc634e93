/*
 * Adds the transit menu names to the shared MenuNames base, so a single class name reaches both
 * the inherited constants and these.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    internal class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
    {
        internal const string CtcNavigationName = "popupMenu://ctcMenu";
        internal const string NctsMenuCategory = "NCTS";
        internal const string CtcTransitNewMenu = "subMenu://newTransitMenu";
    }
}
