using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Subscribed to by regions whenever the panel automatically expands down.
    /// </summary>
    public class ToastNotificationsPanelExpandedEvent : CompositeEvent<object>
    {

    }
}
