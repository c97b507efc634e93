/*
 * Contract for a notification manager: message collection, show and hide, toolbar setup from an
 * initial filter, size, current filter and a host-closed call.
 */
using System.Drawing;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    public interface INotificationManager
    {
        INotificationMessageCollection Messages { get; }
        void Show();
        void Hide();
        void IntialiseToolbar(MessageFilter initialButtonStates);
        Size Size { get; set; }
        MessageFilter Filter { get; }
        void HostClosed();
    }
}
