namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    /// <summary>
    /// Indicator to what image to display
    /// from a pre configured set of images
    /// </summary>
    public enum ImageEnum
    {
        None,
        SimpleAction,
        ServerAction,
        DatabaseAction,
        DataAction,
        FileSystemAction,
        PrinterAction
    }
}
