/*
 * Opens a declaration from a loosely typed sequence of related objects.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Declaration
{
    public interface IInventoryLinkedDeclarationController
    {
        void OpenDeclaration(IEnumerable<object> relatedObjects);
    }
}
