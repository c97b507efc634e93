using System.Collections.Generic;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Server.Installer
{
    /// <summary>
    /// Resolves directories to which application's files will be deployed.
    /// </summary>
    public interface IDeployedDirectoriesResolver
    {
        /// <summary>
        /// Gets a list of directories to which application's files will be deployed.
        /// </summary>
        /// <param name="serverDirectory">A root directory to deploy from.</param>
        /// <returns>Application's deployment directories.</returns>
        IList<IDirectoryWrapper> GetDeployedDirectories(IDirectoryWrapper serverDirectory);
    }
}
