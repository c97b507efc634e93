/*
 * Copies three database configuration files from the server's Common\Configuration folder over
 * every file with the same name found under the deployed directories. CopyDatabaseConfigFiles
 * first checks the server path, the folder and each of the three source files, logging and
 * returning false at the first one that is missing. It then asks GetFilesFromDeployedDirectories
 * for the matching targets of each name and overwrites every target except the source itself. The
 * deployed-directory list is resolved once per instance and cached. Any exception is logged and
 * reported as false.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;

    internal class DatabaseConfigurationFilesCopier
    {
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDeployedDirectoriesResolver m_DeployedDirectoriesResolver;
        /// <summary>
        /// Filled lazily by the first GetFilesFromDeployedDirectories call and never reset, so
        /// later calls reuse it whatever serverDirectory they pass.
        /// </summary>
        private IList<IDirectoryWrapper> m_DeployedDirectories;
        private const string ConnectionStringsFilename = "ConnectionStrings.config";
        private const string FensaFenFilename = "FensaFen.config";
        private const string MmcFensaFenFilename = "FensaFen.ibconfig";
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public DatabaseConfigurationFilesCopier(IFileSystemFactory fileSystemFactory, IDeployedDirectoriesResolver deployedDirectoriesResolver)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_DeployedDirectoriesResolver = deployedDirectoriesResolver;
        }

        /// <summary>
        /// Returns true only when all three sources exist and every copy finished; if an exception
        /// interrupts the loops, the copies already made stay in place and the result is false.
        /// </summary>
        public bool CopyDatabaseConfigFiles(string serverPath)
        {
            try
            {
                // Both null and empty paths stop here before any file system access.
                if (string.IsNullOrEmpty(serverPath))
                {
                    Logger.Error(x => x.Message("Server path is empty"));
                    return false;
                }
        
                // The configuration folder is the relative path Common\Configuration under
                // serverPath.
                var serverConfigurationFolder = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(serverPath, @"Common\Configuration"));
                if (!serverConfigurationFolder.Exists)
                {
                    Logger.Error(
                        x => x.Message("Server Configuration Path [{0}] does not exist", serverConfigurationFolder.FullName));
                    return false;
                }

                // All three sources are checked before any copy, so a single missing file leaves
                // every target untouched.
                var connectionStringsFileFullName = PathWrapper.Combine(serverConfigurationFolder.FullName, ConnectionStringsFilename);
                var connectionStringsFile = m_FileSystemFactory.GetFileWrapper(connectionStringsFileFullName);
                if (!connectionStringsFile.Exists)
                {
                    Logger.Error(x => x.Message("Database Configuration File [{0}] does not exist", connectionStringsFileFullName));
                    return false;
                }

                var fensaFenFileFullName = PathWrapper.Combine(serverConfigurationFolder.FullName, FensaFenFilename);
                var fensaFenFile = m_FileSystemFactory.GetFileWrapper(fensaFenFileFullName);
                if (!fensaFenFile.Exists)
                {
                    Logger.Error(x => x.Message("Database Configuration File [{0}] does not exist", fensaFenFileFullName));
                    return false;
                }

                var mmcFensaFenFileFullName = PathWrapper.Combine(serverConfigurationFolder.FullName, MmcFensaFenFilename);
                var mmcFensaFenFile = m_FileSystemFactory.GetFileWrapper(mmcFensaFenFileFullName);
                if (!mmcFensaFenFile.Exists)
                {
                    Logger.Error(x => x.Message("Database Configuration File [{0}] does not exist", mmcFensaFenFileFullName));
                    return false;
                }

                var serverDirectory = m_FileSystemFactory.GetDirectoryWrapper(serverPath);
                
                // The search can also reach the source folder if it lies under a deployed
                // directory, hence the FullName comparison that skips copying a file onto itself;
                // string.Equals is ordinal and case-sensitive, so only an exact path match is
                // skipped.
                foreach (IFileWrapper file in GetFilesFromDeployedDirectories(ConnectionStringsFilename, serverDirectory))
                {
                    if (!file.FullName.Equals(connectionStringsFile.FullName))
                    {
                        // The true argument lets the copy replace a target that already exists.
                        connectionStringsFile.Copy(file.FullName, true);
                    }
                }

                foreach (IFileWrapper file in GetFilesFromDeployedDirectories(FensaFenFilename, serverDirectory))
                {
                    if (!file.FullName.Equals(fensaFenFile.FullName))
                    {
                        fensaFenFile.Copy(file.FullName, true);
                    }
                }

                foreach (IFileWrapper file in GetFilesFromDeployedDirectories(MmcFensaFenFilename, serverDirectory))
                {
                    if (!file.FullName.Equals(mmcFensaFenFile.FullName))
                    {
                        mmcFensaFenFile.Copy(file.FullName, true);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Turns any failure from the wrappers or the resolver into a logged error and a
                // false return.
                Logger.Error(x => x.Message("Exception occurred in method CopyDatabaseConfigFiles : [{0}]").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// Collects files named fileNameToMatch from each deployed directory and all of its
        /// subdirectories into one list; a file reached through two overlapping deployed
        /// directories would appear, and be copied, twice.
        /// </summary>
        private IList<IFileWrapper> GetFilesFromDeployedDirectories(string fileNameToMatch, IDirectoryWrapper serverDirectory)
        {
            // serverDirectory only matters on the first call; after that the cached list is used.
            if (m_DeployedDirectories == null)
            {
                m_DeployedDirectories = m_DeployedDirectoriesResolver.GetDeployedDirectories(serverDirectory);    
            }

            List<IFileWrapper> files = new List<IFileWrapper>();
            foreach (IDirectoryWrapper directory in m_DeployedDirectories)
            {
                files.AddRange(directory.GetFiles(fileNameToMatch, SearchOption.AllDirectories));
            }
            return files;
        }
    }
}
