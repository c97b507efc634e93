using System.ComponentModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Subscribed to by regions whenever the panel automatically collapses.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class NavigationPanelCollapsedEvents : CompositeEvent<object>
    {
        /* Do nothing */
    }
}
