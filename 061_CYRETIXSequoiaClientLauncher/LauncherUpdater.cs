/*
 * Decides whether the launcher needs an update by comparing the version in
 * launcherConfiguration.xml, which sits beside the running assembly, with the version the update
 * service reports for this process's bitness. On a mismatch it downloads a zip into memory, checks
 * its signature, extracts the first entry ending in "msi" into a freshly emptied temp folder and
 * starts it. Each step reports progress through the callback given to the constructor. The public
 * UpdateLauncher returns Close when the caller should exit, because the installer was started or
 * verification failed, and NoAction otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.UpdateLauncher;
using Ionic.Zip;

namespace CYRETIX.Sequoia.Client.Launcher
{
    public class LauncherUpdater
    {
        /// <summary>
        /// Receives a message and a delay in ms: 0 for progress, Constants.ErrorDelay for failures.
        /// </summary>
        private readonly Action<string, int> m_NotificationCallback;
        private readonly string m_ClientAppFolderPath;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public LauncherUpdater(Action<string, int> notificationCallback, string clientAppFolderPath)
        {
            m_NotificationCallback = notificationCallback;
            m_ClientAppFolderPath = clientAppFolderPath;
        }

        public UpdateAction UpdateLauncher()
        {
            IUpdateLauncherServiceClient launcherUpdateClient = new UpdateLauncherServiceClient("endPointUpdateLauncherServiceNetTcp");

            if (!IsLauncherUpToDate(launcherUpdateClient))
            {
                return UpdateLauncher(launcherUpdateClient);
            }
            
            m_NotificationCallback("Launcher up-to-date...", 0);
            return UpdateAction.NoAction;
        }

        private UpdateAction UpdateLauncher(IUpdateLauncherServiceClient launcherUpdateClient)
        {
            m_NotificationCallback("Updating launcher...", 0);

            // MsiTemp is deleted and recreated on every update, so files from an earlier download
            // cannot be picked up.
            var workingFolderPath = Path.Combine(m_ClientAppFolderPath, @"CYRETIX\Launcher\MsiTemp");

            ClearWorkingFolder(workingFolderPath);

            string msiFileName;

            // The buffered stream is disposed when this block ends, so verification and extraction
            // both happen inside it.
            using (var response = GetZipFileFromServer(launcherUpdateClient))
            {
                var verifier = new ZipFileSignatureVerifier();

                // A failed signature check returns Close before anything is extracted or run.
                if (!verifier.Verify(response))
                {
                    m_NotificationCallback("Invalid launcher file...", Constants.ErrorDelay);
                    return UpdateAction.Close;
                }

                msiFileName = UnzipMsiFile(response, workingFolderPath);
            }

            // msiFileName is null when the zip has no matching entry; NoAction then lets the
            // caller go on to the client update.
            if (!string.IsNullOrEmpty(msiFileName))
            {
                m_NotificationCallback("Launching Installer...", 0);
                new ProcessStarter().StartProcess(msiFileName);
                
                // Waits 3000 ms before returning Close, which the caller answers by shutting down.
                Thread.Sleep(Constants.LaunchApplicationDelay);
                
                return UpdateAction.Close;
            }

            return UpdateAction.NoAction;
        }

        private string UnzipMsiFile(Stream zipFileStream, string workingFolderPath)
        {
            m_NotificationCallback("Unpacking installer...", 0);

            // CopyTo left the position at the end, and the verifier has also read the stream, so
            // it is rewound before ZipFile reads it.
            zipFileStream.Position = 0;
            string fileName = null;

            using (var zipFile = ZipFile.Read(zipFileStream))
            {
                foreach (var entry in zipFile)
                {
                    // Matches any name ending in those three letters, ignoring case, not just
                    // ".msi"; break keeps the first match.
                    if (entry.FileName.EndsWith("msi", StringComparison.CurrentCultureIgnoreCase))
                    {
                        entry.Extract(workingFolderPath, ExtractExistingFileAction.OverwriteSilently);
                        // The entry name can include a subfolder path, which Extract recreates
                        // under the working folder.
                        fileName = Path.Combine(workingFolderPath, entry.FileName);
                        Logger.Debug(x => x.Message("Unpacked file {0}", fileName));
                        break;
                    }
                }
            }

            return fileName;
        }

        private Stream GetZipFileFromServer(IUpdateLauncherServiceClient launcherUpdateClient)
        {
            m_NotificationCallback("Fetching new launcher...", 0);

            // The download is buffered in memory so it can be read twice, for verification and for
            // unzipping; the caller disposes it.
            var result = new MemoryStream();

            // Environment.Is64BitProcess selects the 32- or 64-bit package on the server.
            using (var stream = launcherUpdateClient.GetLatest(Environment.Is64BitProcess))
            {
                stream.CopyTo(result);
            }

            Logger.Debug("Returning stream to zip file...");
            return result;
        }

        private static void ClearWorkingFolder(string workingFolderPath)
        {
            Logger.Debug("Clearing working folder...");
            if (Directory.Exists(workingFolderPath))
            {
                Logger.Debug("Removing existing working folder...");
                Directory.Delete(workingFolderPath, true);
            }

            Logger.Debug("Re-creating working folder...");
            Directory.CreateDirectory(workingFolderPath);
        }

        private bool IsLauncherUpToDate(IUpdateLauncherServiceClient launcherUpdateClient)
        {
            m_NotificationCallback("Checking Launcher...", 0);

            Logger.Debug("Checking that launcher is up-to-date.");

            var workingFolderPath = Path.Combine(m_ClientAppFolderPath, @"CYRETIX\Launcher\MsiVersion");

            if (!Directory.Exists(workingFolderPath))
            {
                Directory.CreateDirectory(workingFolderPath);
                Logger.Debug("Folder doesn't exist, creating a new working folder.");
            }

            var assDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            var clientConfigurationFile = Path.Combine(assDir, "launcherConfiguration.xml");

            if (!File.Exists(clientConfigurationFile))
            {
                Logger.Debug("Configuration information doesn't exist, therefore the launcher can't be up to date.");
                // A missing configuration file counts as out of date and forces an update.
                return false;
            }

            var document = XDocument.Load(clientConfigurationFile);

            // First throws InvalidOperationException if either element is missing; the exception
            // reaches the caller.
            var localVersion = document.Elements().First(x => x.Name.LocalName == "configuration").Elements().First(x => x.Name.LocalName == "version").Value;

            var serverVersion = launcherUpdateClient.GetLatestVersion(Environment.Is64BitProcess);

            // This is equality, not an ordering: any difference counts as out of date, so "1.2"
            // against "1.2.0" triggers an update.
            var match = localVersion.Equals(serverVersion, StringComparison.CurrentCultureIgnoreCase);

            Logger.Debug(x => x.Message("Local version [{0}] {2} match server version [{1}]", localVersion, serverVersion, match ? "does" : "does not"));

            return match;
        }
    }
}
