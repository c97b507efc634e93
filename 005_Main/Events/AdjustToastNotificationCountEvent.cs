using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event fired by the ViewModel holding the collection of toasts, to see how many toasts remain (need to close the panel if none remain)
    /// Also fires whether any of the remaining toasts are of a high importance.  If so, the bell icon goes red.
    /// </summary>
    public class AdjustToastNotificationCountEvent : CompositeEvent<AdjustToastNotificationCountEventPayload>
    {

    }
}
