/*
 * Declares a composite event whose payload is the IToastNotification itself, with no separate
 * wrapper class.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.Events
{
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ToastNotificationDismissedEvent : CompositeEvent<IToastNotification>
    {
    }
}
