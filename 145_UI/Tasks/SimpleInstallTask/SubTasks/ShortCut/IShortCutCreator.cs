namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.ShortCut
{
    /// <summary>
    /// IShortCutCreator
    /// </summary>
    /// <remarks>
    /// This interface defines public methods to place a shortcut on the start menu and a shortcut on the desktop.
    /// </remarks>
    public interface IShortCutCreator
    {
        /// <summary>
        /// Creates a shortcut to the given executable in the start menu.
        /// </summary>
        /// <param name="filePath">Location of the executable.</param>
        /// <param name="fileName">Executable File name.</param>
        /// <param name="startMenuFolder">Start Menu folder.</param>
        /// <param name="shortcutFileName">Shortcut File name.</param>
        /// <returns>true if the shortcut is created successfully.</returns>
        bool CreateShortCutInStartMenu(string filePath, string fileName, string startMenuFolder, string shortcutFileName);

        /// <summary>
        /// Creates a shortcut to the given executable on desktop.
        /// </summary>
        /// <param name="filePath">Location of the executable.</param>
        /// <param name="fileName">Shortcut File name.</param>
        /// <param name="shortcutFileName">Shortcut File name.</param>
        /// <returns>true if the shortcut is created successfully.</returns>
        bool CreateShortCutOnDesktop(string filePath, string fileName, string shortcutFileName);

        /// <summary>
        /// Removes the shortcut from start menu if it exists.
        /// </summary>
        /// <param name="startMenuFolder">Start Menu folder.</param>
        /// <param name="shortcutFileName">Shortcut File name.</param>
        void RemoveShortCutFromStartMenuIfItExists(string startMenuFolder, string shortcutFileName);

        /// <summary>
        /// Removes the shortcut from desktop if it exists.
        /// </summary>
        /// <param name="shortcutFileName">Shortcut File name.</param>
        void RemoveShortCutFromDesktopIfItExists(string shortcutFileName);
    }
}
