/*
 * Lists the four corners where a report can be placed.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.Enumerations
{
    public enum ReportPositionEnum
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
