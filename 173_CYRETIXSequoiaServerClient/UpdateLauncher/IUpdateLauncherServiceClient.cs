using System.IO;

namespace CYRETIX.Sequoia.Server.Client.UpdateLauncher
{
    /// <summary>
    /// Update Launcher client
    /// </summary>
    public interface IUpdateLauncherServiceClient : IServiceClient
    {
        /// <summary>
        /// Gets the latest version.
        /// </summary>
        /// <param name="get64BitVersion">If set to true gets the latest 64bit version otherwise gets 32 bit version.</param>
        /// <returns></returns>
        string GetLatestVersion(bool get64BitVersion);

        /// <summary>
        /// Gets the latest.
        /// </summary>
        /// <param name="get64BitVersion">If set to true gets the latest 64bit version otherwise gets 32 bit version.</param>
        /// <returns>a file stream</returns>
        Stream GetLatest(bool get64BitVersion);
    }
}
