/*
 * Declares a composite event with an untyped object payload and no members of its own.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ExpandToastNotificationsRackOnStartupEvent : CompositeEvent<object>
    {
    }
}
