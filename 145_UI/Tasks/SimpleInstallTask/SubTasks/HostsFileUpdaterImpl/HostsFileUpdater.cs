/*
 * Rewrites the Windows hosts file so that a given host name maps to a given IP address. The hosts
 * directory sits under the system folder and is reached through the file system factory's
 * wrappers. AddHostEntry reads the whole file, removes earlier uncommented entries for the host
 * name, appends the new entry and writes everything back. It returns false when the directory or
 * file is missing or when any exception occurs, and logs each case at debug level.
 */
using System;
using System.IO;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.HostsFileUpdaterImpl
{
    public class HostsFileUpdater : IHostsFileUpdater
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly string m_HostsFilePath;
        private readonly IFileSystemFactory m_FileSystemFactory;

        public HostsFileUpdater(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
            // This holds the drivers\etc directory rather than the file itself, because
            // AddHostEntry looks up the "hosts" file inside it.
            m_HostsFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"drivers\etc");
        }

        public bool AddHostEntry(string ipAddress, string hostName)
        {
            try
            {
                Logger.Debug(x => x.Message(@"About to read the hosts file {0}", m_HostsFilePath));
                var directory = m_FileSystemFactory.GetDirectoryWrapper(m_HostsFilePath);
                if (!directory.Exists)
                {
                    Logger.Debug(x => x.Message(@"Hosts file directory {0} does not exist.", m_HostsFilePath));
                    return false;
                }

                var fileList = directory.GetFiles(@"hosts");

                if (!fileList.Any())
                {
                    Logger.Debug(x => x.Message(@"hosts file does not exist in directory {0}.", m_HostsFilePath));
                    return false;
                }

                var hostFileLines = fileList[0].ReadAllText().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Where(line => !string.Equals(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).LastOrDefault(), hostName, StringComparison.InvariantCultureIgnoreCase) || line.StartsWith("#")).ToList();
                hostFileLines.Add($"{ipAddress}\t{hostName}");

                // Rejoining with Environment.NewLine adds no trailing newline after the appended
                // entry.
                fileList[0].WriteAllText(string.Join(Environment.NewLine, hostFileLines));

                return true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so callers only see the false return below.
                Logger.Debug(l => l.Message(@"Unexpected error occurred while trying to update windows hosts file :").Exception(ex));
            }

            return false;
        }
    }
}
