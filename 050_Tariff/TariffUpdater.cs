/*
 * Keeps a local directory of versioned tariff zip files up to date with a remote download service,
 * on a one-shot timer that re-arms itself after each check. Each check finds the highest version
 * already on disk and, when online, the highest applicable version in the server manifest. It
 * downloads the server version if it compares higher, then deletes every other zip in the
 * directory. When offline it only reports the local file. Progress text goes out through the
 * UpdateStatus event, and the offline flag set by Start is kept for later timer callbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.Tariff.Common
{
    public class TariffUpdater : ITariffUpdater
    {
        /// <summary>
        /// Holds at most one pending one-shot timer; it is replaced on every reschedule and set to
        /// null once disposed.
        /// </summary>
        private Timer m_Timer;
        private readonly OrganisationIdentifierReader m_OrganisationIdentifierReader;

        private const string ZipFileFilter = "CYRETIX.Tariff_*.zip";
        private const string ZipFileName = "CYRETIX.Tariff_{0}.zip";
        private readonly ICredential m_Credential;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public string TariffRepository { get; set; }
        /// <summary>
        /// Set by Start and read by each timer callback, so every scheduled check runs in the mode
        /// chosen at start.
        /// </summary>
        bool m_IsOffline;
        public TariffUpdater(IDomainEntitiesProvider domainEntitiesProvider)
        {
            // An empty TariffZipFilePath setting falls back to the directory that holds the
            // executing assembly.
            TariffRepository = String.IsNullOrEmpty(Tariff.Common.Properties.Settings.Default.TariffZipFilePath) ? PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().Location) : Properties.Settings.Default.TariffZipFilePath;
            m_OrganisationIdentifierReader = new OrganisationIdentifierReader();
            m_Credential = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            // The credential carries the organisation identifier and is passed to every download
            // client this instance creates.
            m_Credential.OrganisationId = m_OrganisationIdentifierReader.OrganisationIdentifier;
            Logger.Debug(x => x.Message("Tariff files will be maintained in directory [{0}]", TariffRepository));
        }
        /// <summary>
        /// Schedules only the first check, after InitialTariffCheckDelay minutes; later checks are
        /// scheduled by Elapsed.
        /// </summary>
        public void Start(bool isOffline)
        {
            m_IsOffline = isOffline;
            StartTimer(Properties.Settings.Default.InitialTariffCheckDelay);
        }
        public void Stop()
        {
            StopTimer();
        }

        private void StartTimer(int interval)
        {
            Logger.Debug(x => x.Message("Next check for tariff updates scheduled in {0} minute(s).", interval));
            StopTimer();
            var timerInterval = interval * 60 * 1000;
            // A period of -1 makes the timer fire once, so an interval of 5 gives a single
            // callback after 300000 ms and nothing more until it is rescheduled.
            m_Timer = new Timer(Elapsed, null, timerInterval, -1);
        }
        /// <summary>
        /// Can be called repeatedly; with no timer pending it just leaves the field null.
        /// </summary>
        private void StopTimer()
        {
            if (m_Timer != null)
                m_Timer.Dispose();

            m_Timer = null;
        }
        /// <summary>
        /// Stops the timer before checking and re-arms it afterwards, so checks never overlap. Any
        /// exception is logged rather than rethrown, so a failed check still schedules the next one
        /// after NextTariffCheckDelay minutes.
        /// </summary>
        private void Elapsed(Object state)
        {
            Logger.Debug(x => x.Message("Checking for updates"));
            StopTimer();
            try
            {
                CheckForTariffUpdates(m_IsOffline);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured").Exception(ex));
            }
            StartTimer(Tariff.Common.Properties.Settings.Default.NextTariffCheckDelay);
        }

        /// <summary>
        /// Returns the full path of the tariff zip to use, or null when neither the directory nor
        /// the server offers one. Offline mode returns the path of the highest local version
        /// without contacting the server or deleting files.
        /// </summary>
        public string CheckForTariffUpdates(bool isOffline)
        {
            RaiseStatusUpdate("Determining current tariff version");
            var currentLatestVersion = GetCurrentTariffZipFile();
            if (isOffline)
            {
                Logger.Debug("Offline - will use current version if available");
                if (currentLatestVersion == null)
                {
                    Logger.Debug("Offline - no current version available");
                    return null;
                }
                Logger.Debug(x => x.Message("Offline - using current version [{0}]", currentLatestVersion.Version));
                return Path.Combine(TariffRepository, String.Format(ZipFileName, currentLatestVersion.Version));
            }
            Logger.Debug(x => x.Message("Checking for tariff updates"));
            RaiseStatusUpdate("Checking for tariff updates");
            var downloadClient = new CustomsTariffDownloadClient(Tariff.Common.Properties.Settings.Default.DownloadEndpointName, m_Credential);
            // The file list is taken before any download, so a newly written zip is never in it;
            // only files present before this check can be deleted.
            var filesToDelete = GetFilesInRepository(TariffRepository);
            RaiseStatusUpdate("Looking for a newer tariff");
            var latestVersionAvailable = GetLatestVersionFromTariffManifest(downloadClient);
            var versionToDownload = DetermineVersionToDownload(currentLatestVersion,
                                                                  latestVersionAvailable);
            string latestTarriffFilePath;
            // When the server has nothing newer, the path of the existing highest local version is
            // kept.
            if (versionToDownload != null)
                latestTarriffFilePath = DownloadTariff(downloadClient, versionToDownload);
            else if (currentLatestVersion != null)
                latestTarriffFilePath = Path.Combine(TariffRepository, String.Format(ZipFileName, currentLatestVersion.Version));
            else
                latestTarriffFilePath = null;
            Logger.Debug(x => x.Message("Finished checking for tariff updates"));
            RaiseStatusUpdate("Finished checking for tariff updates");
            // Every zip except the one being returned is deleted. A null path is never in the
            // list, so with no result all listed zips are removed. If the manifest or download
            // fails, the exception leaves this method before this point and old files stay.
            if (filesToDelete.Contains(latestTarriffFilePath))
                filesToDelete.Remove(latestTarriffFilePath);
            if (filesToDelete.Any())
                DeleteOldRepositoryFiles(filesToDelete);
            return latestTarriffFilePath;
        }

        /// <summary>
        /// Returns full paths of the zip files in the TariffRepository directory; the caller uses
        /// them as the candidates for deletion.
        /// </summary>
        public IList<string> GetFilesInRepository(string tariffRepository)
        {
            var repositoryDirectory = new DirectoryWrapper(TariffRepository);
            var files = repositoryDirectory.GetFiles("*.ZIP").Select(fileWrapper => fileWrapper.FullName).ToList();
            Logger.Trace(_ => _.Message("Listing all files in TariffRepository:[{0}]", TariffRepository));
            return files;
        }
        private void DeleteOldRepositoryFiles(IList<string> filesToDelete)
        {
            Logger.Trace(_ => _.Message("Deleting all old files in TariffRepository:[{0}]", TariffRepository));
            foreach (var file in filesToDelete)
            {
                var fileInfo = new FileInfo(file);
                fileInfo.Delete();
            }
        }

        private string DownloadTariff(CustomsTariffDownloadClient downloadClient, TariffVersion versionToDownload)
        {
            Logger.Debug(x => x.Message("Downloading new tariff file..."));
            RaiseStatusUpdate("Downloading");
            // The server stream is copied to disk in 8192-byte chunks, and a status update is
            // raised after each chunk.
            var stream = downloadClient.GetTariff(new GetTariffRequest { Version = versionToDownload.Version });
            var fileName = Path.Combine(TariffRepository, String.Format(ZipFileName, versionToDownload.Version));
            Logger.Debug(x => x.Message("New tariff filename is: {0}", fileName));
            FileStream outStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            var buffer = new byte[8192];
            var totalRead = 0;
            int read;
            try
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    outStream.Write(buffer, 0, read);
                    totalRead += read;
                    // Integer division truncates, so 20000 bytes read reports 19KB.
                    RaiseStatusUpdate(String.Format("Downloading: {0}KB", Convert.ToInt32(totalRead / 1024)));
                }
            }
            catch
            {
                outStream.Close();
                File.Delete(fileName);
                throw;
            }
            RaiseStatusUpdate(String.Format("Downloaded: {0}KB", Convert.ToInt32(totalRead / 1024)));
            outStream.Position = 0;
            // Flush(true) also pushes the data through to the disk before the stream is closed and
            // the path returned.
            outStream.Flush(true);
            outStream.Close();
            Logger.Debug(x => x.Message("Finished downloading new tariff file..."));
            return fileName;
        }

        private static TariffVersion DetermineVersionToDownload(TariffVersion currentLatestVersion,
                                                                 TariffVersion latestVersionAvailable)
        {
            TariffVersion result = null;
            if (latestVersionAvailable != null)
            {
                if (currentLatestVersion == null)
                    result = latestVersionAvailable;
                else
                {
                    if (latestVersionAvailable.Major > currentLatestVersion.Major)
                        result = latestVersionAvailable;
                    else if (latestVersionAvailable.Minor > currentLatestVersion.Minor)
                        result = latestVersionAvailable;
                    else if (latestVersionAvailable.Build > currentLatestVersion.Build)
                        result = latestVersionAvailable;
                    else if (latestVersionAvailable.Revision > currentLatestVersion.Revision)
                        result = latestVersionAvailable;
                }
            }
            if (result == null)
                Logger.Debug(x => x.Message("There is no tariff file to download"));
            else
                Logger.Debug(x => x.Message("Will download tariff version: {0}", result.Version));
            return result;
        }

        /// <summary>
        /// Keeps only manifest entries whose ActiveFrom is not after the local current time, and
        /// drops test versions unless RetrieveTestVersions is set. Each version string is split on
        /// dots and its first four parts are parsed as integers, so a malformed entry throws. The
        /// entries are then sorted by the four parts in descending order and the highest is
        /// returned, or null.
        /// </summary>
        private TariffVersion GetLatestVersionFromTariffManifest(CustomsTariffDownloadClient downloadClient)
        {
            Logger.Debug(x => x.Message("Checking update server for latest (applicable) tariff file."));
            var response = downloadClient.GetManifest(new GetManifestRequest());
            var result = (from x in response.Manifest.AvailableVersions
                          where x.ActiveFrom <= DateTime.Now &&
                             (Properties.Settings.Default.RetrieveTestVersions ||
                              !x.IsTest)
                          select x.Version.Split(new[] { '.' }) into versionDetail
                          select new TariffVersion(int.Parse(versionDetail[0]), int.Parse(versionDetail[1]), int.Parse(versionDetail[2]
                                             ), int.Parse(versionDetail[3]))).OrderByDescending(x => x.Major).ThenByDescending(x => x.Minor).ThenByDescending(x=>x.Build).ThenByDescending(x => x.Revision).FirstOrDefault();
           if (result == null)
               Logger.Debug(x => x.Message("Unable to find any relevant tariff files on update server."));
            else
                Logger.Debug(x => x.Message("Latest available tariff version: {0}",result.Version));

            return result;
        }

        /// <summary>
        /// Parses every file matching the CYRETIX.Tariff_*.zip filter into a version and returns
        /// the highest by the four parts in descending order, or null when no file matches.
        /// </summary>
        private TariffVersion GetCurrentTariffZipFile()
        {
            Logger.Debug(x => x.Message("Getting currernt tariff version..."));
            var result = (from x in new DirectoryWrapper(TariffRepository).GetFiles(ZipFileFilter)
                          select new TariffVersion(x.FileName)).OrderByDescending(x => x.Major).ThenByDescending(x => x.Minor).ThenByDescending(x => x.Build).ThenByDescending(x => x.Revision).FirstOrDefault();
            if (result == null)
                Logger.Debug(x => x.Message("Tariff does not appear to be available on this server."));
            else
                Logger.Debug(x => x.Message("Current tariff version: {0}",result.Version));
            return result;
        }

        /// <summary>
        /// Handlers run synchronously on the thread doing the check, which is a timer thread during
        /// scheduled runs.
        /// </summary>
        public event Action<string> UpdateStatus;

        private void RaiseStatusUpdate(string updateMessage)
        {
            if (UpdateStatus != null)
                UpdateStatus(updateMessage);
        }
        private class TariffVersion
        {
            public int Major { get; set; }
            public int Minor { get; set; }
            public int Build { get; set; }
            public int Revision { get; set; }
            public string Version
            {
                // Gives the dotted form used in file names and in download requests.
                get { return string.Format("{0}.{1}.{2}.{3}", Major, Minor, Build, Revision); }
            }

            /// <summary>
            /// Drops the first 11 characters of the file name, lowercases the rest, removes ".zip"
            /// and splits on dots. Exactly four parts are parsed as integers; any other count
            /// leaves all four fields at zero.
            /// </summary>
            public TariffVersion(string fileName)
            {
                var versionDetails = PathWrapper.GetFileName(fileName).Substring(11).ToLower()
                                                                    .Replace(".zip", string.Empty)
                                                                    .Split(new[] { '.' });
                Major = versionDetails.Length == 4 ? int.Parse(versionDetails[0]) : 0;
                Minor = versionDetails.Length == 4 ? int.Parse(versionDetails[1]) : 0;
                Build = versionDetails.Length == 4 ? int.Parse(versionDetails[2]) : 0;
                Revision = versionDetails.Length == 4 ? int.Parse(versionDetails[3]) : 0;
            }
            public TariffVersion(int major, int minor, int build, int revision)
            {
                Major = major;
                Minor = minor;
                Build = build;
                Revision = revision;
            }
        }
    }
}
