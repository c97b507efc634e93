/*
 * Lists two opacity modes, dim and bright, for popup notification display.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    public enum OpacityModeTypes
    {
        Dim,
        Bright
    }
}
