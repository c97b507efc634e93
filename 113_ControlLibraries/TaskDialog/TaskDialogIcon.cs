namespace CYRETIX.Sequoia.Controls.WinForms.TaskDialog {
    public enum TaskDialogIcon : uint {
        None = 0,
        Warning = unchecked((ushort)-1),
        Error = unchecked((ushort)-2),
        Information = unchecked((ushort)-3),
        Shield = unchecked((ushort)-4),
        External = unchecked((ushort)-5) // the icon the client shows for a footer that warns of a deletion
    }
}
