using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event fired when a Folder or FindProxy is clicked, causing the data in the middle of the screen to load.
    /// </summary>
    public class NavigationNodeClicked : CompositeEvent<INavigationFolderNode>
    {
        /* Do nothing */
    }
}
