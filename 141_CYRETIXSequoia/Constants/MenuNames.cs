/*
 * Extends the shared MenuNames with the sub-menu URIs for the file "New" menu and its safety and
 * security entry.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
    {
        public const string SafetyAndSecurityNewMenu = "subMenu://newSafetyAndSecurityMenu";
        public const string FileNewMenuUri = "subMenu://newMenu";
    }
}
