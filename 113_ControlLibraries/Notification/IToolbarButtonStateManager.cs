/*
 * Contract for managing notification toolbar buttons. It holds error, warning and information
 * counts, adds its button links to a DevExpress Bar with an initial MessageFilter, toggles
 * visibility and raises an event when a button's state changes.
 */
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    public delegate void ButtonStateChangedEvent(object sender, ButtonStateChangedEventArgs eventArgs);

    public interface IToolbarButtonStateManager
    {
        int WarningCount { get; set; }
        int InformationCount { get; set; }
        int ErrorCount { get; set; }
        void AddToolbarLinks(Bar targetBar, MessageFilter initialFilter);
        void ToggleNotificationVisibility();
        /// <summary>
        /// Occurs when [button state changed].</summary>
        event ButtonStateChangedEvent ButtonStateChanged;
    }
}
