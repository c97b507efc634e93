using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    /// <summary>
    /// Provides access to the installation tasks the installer can perform
    /// </summary>
    public interface IInstallTaskFactory
    {
        /// <summary>
        /// Gets a collection of installation tasks that needs to be added
        /// to the UI host view
        /// </summary>
        /// <returns>Collection of installation tasks that can be hosted in some UI view</returns>
        IList<IInstallTask> GetTasks();

        IList<IInstallSubTask> GetSubTasks();
    }
}
