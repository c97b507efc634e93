using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Subscribed to by the toast notification view's presenter.  When published, it causes the panel to smoothly expand (and keeps it expanded.)
    /// </summary>
    public class ForceToastNotificationExpandEvent : CompositeEvent<object>
    {

    }
}
