/*
 * Shared constants: a five-column format for airwaybill drop-down rows, a default Mru list size of
 * 10, and a property category name.
 */
namespace CYRETIX.Sequoia.Controls.WinForms
{
    internal static class ControlConstants
    {
        internal const string AirwaybillDropDownFormat = "{0, 17}{1, 43}{2, 35}{3,38}{4,26}";
        internal const int DefaultAirwaybillMruListSize = 10;
        internal const string SequoiaPropertyCategory = "Sequoia Properties";
    }
}
