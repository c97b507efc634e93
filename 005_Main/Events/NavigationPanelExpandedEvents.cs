using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Subscribed to by regions whenever the panel automatically expands to the right.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class NavigationPanelExpandedEvents : CompositeEvent<object>
    {
        /* Do nothing */
    }
}
