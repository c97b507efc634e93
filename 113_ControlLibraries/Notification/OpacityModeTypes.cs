/*
 * Lists two opacity modes, dim and bright, for notification display.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    public enum OpacityModeTypes
    {
        Dim,
        Bright
    }
}
