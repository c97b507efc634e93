/*
 * Extends the shared CategoryNames, so its constants and the base ones are reachable through one
 * type, and adds the safety and security menu category.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class CategoryNames : CYRETIX.Sequoia.Client.Interface.Constants.CategoryNames
    {
        public CategoryNames()
        {
        }

        public const string SafetyAndSecurityMenu = "SafetyAndSecurityList";
    }
}
