/*
 * Lists three visual states for a custom button: normal, mouse over and pressed.
 */
namespace CYRETIX.Sequoia.Controls.WinForms
{
    public enum CustomButtonState
    {
        Normal,
        MouseOver,
        Pressed
    }
}
