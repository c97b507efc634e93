/*
 * Re-exposes the shared category name constants under this namespace by inheriting them unchanged.
 */
using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class CategoryNames : Interface.Constants.CategoryNames
    {
    }
}
