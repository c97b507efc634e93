using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event subscribed to by the ToastNotificationViewModel which expands the panel if necessary.
    /// </summary>
    public class ActiveToastNotificationsModuleChanged : CompositeEvent<object>
    {
    }
}
