using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.UpdateLauncherService.Properties;

namespace CYRETIX.Sequoia.UpdateLauncherService
{
    /// <summary>
    /// Interface describing an Update Launcher repository
    /// </summary>
    public interface IUpdateLauncherRepository
    {
        /// <summary>
        /// Returns the latest assembly as a stream
        /// </summary>
        /// <param name="get64BitVersion">Indicates whether to return the 64 bit version of the Update Launcher</param>
        /// <returns>The latest assembly as a stream</returns>
        Stream GetLatestAssembly(bool get64BitVersion);

        /// <summary>
        /// Returns the filename of the latest version, without its extension
        /// </summary>
        /// <param name="get64BitVersion">Indicates whether to return the 64 bit version of the Update Launcher</param>
        /// <returns>The filename of the latest version, without its extension</returns>
        string GetLatestVersion(bool get64BitVersion);
    }

    /// <summary>
    /// UpdateLauncher Assembly Repository class
    /// </summary>
    public class UpdateLauncherRepository : IUpdateLauncherRepository
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns a FileStream for the latest version of the Update Launcher
        /// </summary>
        /// <param name="get64BitVersion">Indicates whether to return the 64 bit version of the Update Launcher</param>
        /// <returns>The latest assembly as a stream</returns>
        public Stream GetLatestAssembly(bool get64BitVersion)
        {
            Logger.Debug("Getting latest assembly");

            string filePath = GetLatestVersionPath(get64BitVersion);
            Logger.Debug(x => x.Message("Returning stream to file {0}", filePath));
            return File.OpenRead(filePath);
        }

        /// <summary>
        /// Returns the filename of the latest version, without its extension
        /// </summary>
        /// <param name="get64BitVersion">Indicates whether to return the 64 bit version of the Update Launcher</param>
        /// <returns>The filename of the latest version, without its extension</returns>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if the Update Launcher directory repository does not contain any valid files</exception>
        public string GetLatestVersion(bool get64BitVersion)
        {
            Logger.Debug("Getting the version number of the latest assembly");

            var filePath = PathWrapper.GetFileName(GetLatestVersionPath(get64BitVersion));
            Logger.Debug(x => x.Message("Path to the latest file is {0}", filePath));

            var extensionLength = Settings.Default.FileNamePrefix86.Length;
            var versionNumber = filePath.Substring(extensionLength, filePath.Length - (extensionLength + Settings.Default.FileExtension.Length));
            Logger.Debug(x => x.Message("Returning version number {0}", versionNumber));
            return versionNumber;
        }

        private string GetLatestVersionPath(bool get64BitVersion)
        {
            Logger.Debug("Getting the path of the current executing assembly (this should be where the client zip file is deployed to)");
            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Logger.Debug(x => x.Message("Path to the executing assembly is {0}", path));

            var repository = new DirectoryWrapper(path);

            var prefix = get64BitVersion ? Settings.Default.FileNamePrefix64 : Settings.Default.FileNamePrefix86;
            var fileSearchPattern = string.Format("{0}*{1}", prefix, Settings.Default.FileExtension);
            Logger.Debug(x => x.Message("Looking for files matching the pattern {0}", fileSearchPattern));

            var files = repository.GetFiles(fileSearchPattern);
            if (files.Any())
            {
                Logger.Debug("Found one or more files matching the specified pattern");

                var latestFile = files.OrderByDescending(f => f.CreatedDateTime).First();
                Logger.Debug(x => x.Message("Filename of the latest file is {0}", latestFile.FullName));
                return latestFile.FullName;
            }

            Logger.Error("Could not find any files matching the specified pattern");
            throw new FileNotFoundException(string.Format("Repository [{0}] does not contain any relevant files", path));
        }
    }
}
