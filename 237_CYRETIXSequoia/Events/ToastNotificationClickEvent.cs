/*
 * Declares a composite event and its payload class, whose only content is a settable process URI
 * string.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ToastNotificationClickEvent : CompositeEvent<ToastNotificationClickEventPayload>
    {
    }

    public class ToastNotificationClickEventPayload
    {
        public string ProcessUri { get; set; }
    }
}
