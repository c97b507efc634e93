/*
 * Decides whether this is an upgrade or a fresh install and records the answer under the
 * "InstallType" key of the shared state bag. Existing installation metadata in the bag settles it
 * as Upgrade at once. Otherwise the folder named by the "ServerDirectory" entry is inspected, and
 * enough top-level content there also means Upgrade. Each path that does not throw returns an
 * empty problem list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class InstallationTypeDataGatherer : IDataGatherer
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod()
                .DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;

        public InstallationTypeDataGatherer(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        ///     Installation type based on already having a previous installation meta data file loaded or by existance of files
        ///     in the installation directory
        /// </summary>
        public int Priority => 20;

        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            IInstallationMetaData existingInstallationMetaData =
                stateBag.SafeGetValue<string, object, IInstallationMetaData>(Constants.ExistingInstallationMetaData);
            if (existingInstallationMetaData != null)
            {
                // Under the IDictionary contract, Add throws if the bag already holds
                // "InstallType", so that key must not have been set before this gatherer runs.
                stateBag.Add("InstallType", InstallType.Upgrade);
                Logger.Debug("Found Existing InstallationMetaData file. Setting InstallType type to Upgrade.");
                return new List<DataGathererProblems>();
            }

            string serverDirectory = stateBag.SafeGetValue<string, object, string>("ServerDirectory");
            // A null or empty directory name throws to the caller instead of being reported as a
            // gatherer problem, because the checks below need a path to inspect.
            if (string.IsNullOrEmpty(serverDirectory))
            {
                throw new InvalidOperationException("Sequoia Server directory name missing");
            }

            IDirectoryWrapper installDirectory = m_FileSystemFactory.GetDirectoryWrapper(serverDirectory);
            if (installDirectory.Exists)
            {
                int directoryCount = installDirectory.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly).Count;
                int fileCount = installDirectory.GetFiles("*").Count;
                // Only the top level is counted, and either threshold alone is enough. For
                // example, 11 subfolders with 0 files gives Upgrade, as do 3 subfolders with 15
                // files. Exactly 10 subfolders and 14 files falls through to Fresh.
                if ((directoryCount > 10) || (fileCount > 14))
                {
                    stateBag.Add("InstallType", InstallType.Upgrade);
                    Logger.Debug(
                        $"Found {directoryCount} Directories. Found {fileCount} Files. Installation type = Upgrade");
                    return new List<DataGathererProblems>();
                }
            }

            // Reached when the directory does not exist or holds too little to count as an
            // existing install.
            Logger.Debug("Installation type = Fresh Installation");
            stateBag.Add("InstallType", InstallType.Fresh);
            return new List<DataGathererProblems>();
        }
    }
}
