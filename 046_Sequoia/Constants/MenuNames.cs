/*
 * Adds a static data toolbar name to the menu names inherited from the interface layer.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal class MenuNames : CYRETIX.Sequoia.Client.Interface.Constants.MenuNames
    {
        internal const string StaticDataToolbar = "bar://staticDataToolbar";
    }
}
