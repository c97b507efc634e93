/*
 * Composite event type whose payload is an INavigationFolderNode.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Export.Events
{
    public class ShowShipmentListEvent : CompositeEvent<INavigationFolderNode>
    {
        
    }
}
