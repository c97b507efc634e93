using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event raised by the Inventory stores module when the status bar area displaying the number of outstanding notifications remaining.
    /// </summary>
    public class ToastNotificationsCountInStatusBarClickedEvent : CompositeEvent<object>
    {

    }
}
