/*
 * Pixel paddings, margins and offsets plus two opacity levels shared by the popup notification
 * classes; the list box and the manager read these values.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    internal class PopupNotificationConstants
    {
        internal const int MessageRightPadding = 30;
        internal const int MessageBottomPadding = 5;
        internal const int ListBoxTextLeftMargin = 22;
        internal const int CornerGripperSize = 10;
        internal const double DimmedOpacityValue = 0.75;
        internal const double BrightOpacityValue = 0.9f;
        internal const int DefaultNotificationWindowToolbarOffset = 26;
    }
}
