using CYRETIX.Sequoia.Server.Installer.Tasks;

namespace CYRETIX.Sequoia.Server.Installer.Host
{
    public interface IHostView
    {
        /// <summary>
        /// Puts the objects passed in into the host view
        /// using the properties on the <see cref="IHostViewTaskDetail"/>
        /// objects to determine display and activation properties
        /// </summary>
        /// <param name="contentToHost">Content to host in the view</param>
        void HostContent(IHostViewTaskDetail[] contentToHost);

        /// <summary>
        /// Displays the object with the identifier passed in the corresponding
        /// task view and sets that view as the current active view
        /// </summary>
        /// <param name="uniqueidentifier">uniqueidentifier pointing to the object to activate</param>
        void SetActive(string uniqueidentifier);

        /// <summary>
        /// Registers a presenter with the host view
        /// </summary>
        void SetPresenter(IHostPresenter hostPresenter);

        /// <summary>
        /// Shows or hides the install in progress panel
        /// </summary>
        /// <param name="isInProgress">True to show, false to hide</param>
        /// <param name="installType">New or upgrade setup</param>
        void ToggleInstallationInProgress(bool isInProgress, InstallType installType);

        /// <summary>
        /// Updates the current progress panel with the description passed in
        /// </summary>
        /// <param name="currentProcess">Description of current process to display to user</param>
        void UpdateViewWithCurrentProcessDescription(string currentProcess);
    }

    public interface IHostViewTaskDetail
    {
        int DisplayOrder { get; }
        ImageEnum DisplayImage { get; }
        string DisplayName { get; }
        string Identifier { get; }
        object View { get; }
    }
}
