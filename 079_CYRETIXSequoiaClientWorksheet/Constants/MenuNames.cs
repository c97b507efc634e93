/*
 * Extends the shared menu-name constants with worksheet menu keys, which are addressed by
 * scheme-prefixed strings.
 */
using CYRETIX.Sequoia.Client.Infrastructure;

namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
    internal class MenuNames : Interface.Constants.MenuNames
    {
        internal const string NewWorksheetMenu = "subMenu://newWorksheetMenu";

        internal const string WorksheetMenu = "subMenu://worksheetMenu";

        /// <summary>
        /// Uses the popupMenu scheme, unlike the subMenu entries above.
        /// </summary>
        internal const string WorksheetNavigationContextMenu = "popupMenu://worksheetNavigationMenu";
    }
}
